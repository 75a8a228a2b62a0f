/*
 * Drives the editor's view models against a GameMod that runs in this process on a temporary
 * folder. Each test loads, selects a unit or sect, edits and saves, then reads the GameMod's log
 * to see what was sent. After selecting again, it checks that the change came back. Editor is a
 * single fixture shared by every test in the collection. Its Run method blocks until
 * Main.BusyCount reaches zero, so sends and replies are finished before the assertions run. The
 * shared state includes Messenger.Default, SimpleIoc.Default and the HT_SHARED_MEMORY variable.
 */
extern alias standin;

using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker;
using HTBackWorker.Args;
using HTBackWorker.VMLocator;
using Newtonsoft.Json;
using standin::GameModStandIn;
using TallaLix;
using TallaLix.Args;
using Xunit;

namespace HT.Tests
{
    /// <summary>
    /// The view models as the program makes them (one of each, no DialogService), and the game
    /// mod's stand-in in this process on a temporary folder.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        /// <summary>
        /// The GameMod writes one line per message it receives, as the token, a space and the JSON,
        /// and Received parses these lines.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        private readonly GameMod mod;

        /// <summary>
        /// A fresh GUID gives each fixture its own folder.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "HT.Tests." + Guid.NewGuid().ToString("N"));
        public MainViewModel Main { get; }
        public PropertyViewModel Property { get; } = new PropertyVMLocator().PropertyVM;
        public PropViewModel Prop { get; } = new PropVMLocator().PropVM;
        public RelationViewModel Relation { get; } = new RelationVMLocator().RelationVM;
        public SchoolViewModel School { get; } = new SchoolVMLocator().SchoolVM;
        public PortraitViewModel Portrait { get; } = new PortraitVMLocator().PortraitVM;
        public VersionData Version { get; private set; }
        public ConcurrentQueue<Exception> Errors { get; } = new ConcurrentQueue<Exception>();

        public Editor()
        {
            // Set before anything is created and cleared in Dispose; the error test changes it
            // between sends, which shows that it is read again for each send.
            Environment.SetEnvironmentVariable("HT_SHARED_MEMORY", Folder);
            // The panel view models in the property initializers are built before this line runs;
            // only Main comes after the provider is set.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            Main = new MainViewModel();
            // Version holds the latest version message so the loading test can read its update
            // log.
            Messenger.Default.Register<VersionData>(this, MessengerToken.BackWorker_VerMsg, v => Version = v);
            Messenger.Default.Register<Exception>(this, MessengerToken.BackWorker_Exception, e => Errors.Enqueue(e));
            // The log is wrapped in a synchronized writer so concurrent writes go through one
            // lock; data.json in the output folder holds the units, sects and saves that the tests
            // expect.
            mod = new GameMod(Folder, Path.Combine(AppContext.BaseDirectory, "data.json"), TextWriter.Synchronized(log));
            mod.Start();
        }

        /// <summary>
        /// Runs a command and waits until every reply it asked for has been handled.
        /// </summary>
        public void Run(Action command)
        {
            // Replies are then handled one after another on the listening thread, as the
            // program's dispatcher handles them.
            SynchronizationContext.SetSynchronizationContext(null);
            command();
            // Polls for up to ten seconds; a reply that never arrives fails the test with "no
            // reply" instead of hanging it.
            Assert.True(SpinWait.SpinUntil(() => Main.BusyCount == 0, TimeSpan.FromSeconds(10)), "no reply");
        }

        public void Load()
        {
            Run(() => Main.LoadingCommand.Execute(null));
        }

        public void Select(object unitOrSchool)
        {
            // Takes either a Unit or a School from Main's lists as the command parameter.
            Run(() => Main.SelectedDataChangedCommand.Execute(unitOrSchool));
        }

        public Unit UnitNamed(string name)
        {
            // Single throws if the name is missing or appears twice.
            return Main.UnitList.Single(u => u.Name == name);
        }

        /// <summary>
        /// The edits the stand-in received with this code, oldest first.
        /// </summary>
        public MsgData[] Received(int token)
        {
            // The token is matched with its trailing space, so token 12 does not match a line
            // starting "123 "; the JSON is everything after the first space.
            return log.ToString().Split('\n')
                .Where(line => line.StartsWith(token + " "))
                .Select(line => JsonConvert.DeserializeObject<MsgData>(line.Substring(line.IndexOf(' ') + 1)))
                .ToArray();
        }

        public void Dispose()
        {
            mod.Dispose();
            Environment.SetEnvironmentVariable("HT_SHARED_MEMORY", null);
        }
    }

    /// <summary>
    /// Parallel runs are disabled because the fixture, the default messenger, the IoC container and
    /// the environment variable are process-wide.
    /// </summary>
    [CollectionDefinition("Editor", DisableParallelization = true)]
    public class EditorCollection : ICollectionFixture<Editor>
    {
    }

    [Collection("Editor")]
    public class ViewModelTests
    {
        private readonly Editor editor;

        public ViewModelTests(Editor editor)
        {
            this.editor = editor;
            // xUnit builds a new test class for every test, so the lists are reloaded each time;
            // edits made by earlier tests remain in the GameMod.
            editor.Load();
        }

        [Fact]
        public void Loading_FillsTheListsAfterTheConfigurationAndPassesTheUpdateLogOn()
        {
            Assert.Equal(new[] { "张三", "李四", "王五" }, editor.Main.UnitList.Select(u => u.Name));
            Assert.Equal(2, editor.Main.SchoolList.Count);
            Assert.Equal("save1", Assert.Single(editor.Main.CacheDataList).Folder);
            Assert.Contains(editor.Property.AllHobby, h => h.Name != null);
            // UpdateLog is keyed by version string.
            Assert.Equal(new[] { "门派编辑", "人物转移" }, editor.Version.UpdateLog["1.2.0"]);
        }

        [Fact]
        public void Search_FindsByPinyinInitialsAndByPartOfAName()
        {
            // "zs" matches the initials of 张三 and "四" matches part of a name; neither call uses
            // Run, so the filtering must finish without waiting for a reply.
            editor.Main.SearchCommand.Execute("zs");
            Assert.Equal("张三", Assert.Single(editor.Main.UnitList).Name);
            editor.Main.SearchCommand.Execute("四");
            Assert.Equal("李四", Assert.Single(editor.Main.UnitList).Name);
        }

        [Fact]
        public void Selection_ReachesThePanels()
        {
            editor.Select(editor.UnitNamed("张三"));
            Assert.Equal("u-1", editor.Property.UnitData.UUID);
            // All three panels must share the one UnitData instance, not copies.
            Assert.Same(editor.Property.UnitData, editor.Prop.UnitData);
            Assert.Same(editor.Property.UnitData, editor.Relation.UnitData);

            editor.Select(editor.Main.SchoolList[1]);
            Assert.Equal("s-2", editor.School.School.UUID);
        }

        [Fact]
        public void Properties_SaveSendsTheUnitAndItComesBackWithTheListEntries()
        {
            editor.Select(editor.UnitNamed("李四"));
            UnitData unit = editor.Property.UnitData;
            unit.Age = 77;
            unit.Grade = editor.Property.AllGrade.Last();
            editor.Run(() => editor.Property.SaveDataCommand.Execute(default));
            Assert.Equal(77, editor.Received(MsgToken.MSG_PROPERTY_APPLY).Last().PropertyArgs.UnitData.Age);

            // Selecting again reloads the unit from the GameMod. Assert.Same checks that the
            // returned grade is the instance from AllGrade and not a new deserialized object.
            editor.Select(editor.UnitNamed("李四"));
            Assert.Equal(77, editor.Property.UnitData.Age);
            Assert.Same(editor.Property.AllGrade.Last(), editor.Property.UnitData.Grade);
            Assert.Contains(editor.Property.UnitData.Hobby1, editor.Property.AllHobby);

            int sent = editor.Received(MsgToken.MSG_PROPERTY_APPLY).Length;
            editor.Property.UnitData.PointX = 200;
            editor.Run(() => editor.Property.SaveDataCommand.Execute(default));
            // After PointX changes, a second save must add no apply message.
            Assert.Equal(sent, editor.Received(MsgToken.MSG_PROPERTY_APPLY).Length);
        }

        [Fact]
        public void Items_ACountIsSentOnlyWhenPositiveAndSearchNeedsNoChosenType()
        {
            editor.Select(editor.UnitNamed("张三"));
            Prop prop = editor.Prop.UnitData.Prop[0];
            prop.Num = 9;
            editor.Run(() => editor.Prop.ChangedDataCommand.Execute(prop));
            MsgData sent = editor.Received(MsgToken.MSG_PROP_CHANGED_NUM).Last();
            Assert.Equal(("u-1", prop.ID, 9), (sent.PropArgs.UnitID, sent.PropArgs.Prop.ID, sent.PropArgs.Prop.Num));

            prop.Num = 0;
            editor.Run(() => editor.Prop.ChangedDataCommand.Execute(prop));
            // Single counts the whole shared log: the count of 0 is not sent, and no other test
            // may send this token.
            Assert.Single(editor.Received(MsgToken.MSG_PROP_CHANGED_NUM));

            editor.Prop.SearchCommand.Execute("剑");
            // No item type was chosen, and the search still returns both names that contain 剑, in
            // this order.
            Assert.Equal(new[] { "太极剑谱", "青锋剑" }, editor.Prop.AllProp.Select(p => p.Name));
        }

        [Fact]
        public void Relations_SaveSendsTheIntimacyAndAJumpNamesTheRelatedUnit()
        {
            editor.Select(editor.UnitNamed("张三"));
            Relation relation = editor.Relation.UnitData.Relation[0];
            relation.Intim = 95;
            // The relation to save has to be set as Relation before the command runs.
            editor.Relation.Relation = relation;
            editor.Run(() => editor.Relation.SaveDataCommand.Execute(CommandParameter.SaveRelation));
            MsgData sent = editor.Received(MsgToken.MSG_RELATION_SAVEINTIM).Last();
            Assert.Equal(("u-1", "u-3", 95f), (sent.RelationArgs.SourceUnitID, sent.RelationArgs.SourceRelation.UUID, sent.RelationArgs.SourceRelation.Intim));

            SelectedRootUnitArgs jump = null;
            // The test instance itself is the recipient, so Unregister(this) removes only this
            // handler and later tests cannot overwrite jump.
            Messenger.Default.Register<SelectedRootUnitArgs>(this, MessengerToken.BackWorker_SelectedRootUnit, a => jump = a);
            editor.Relation.SelectedRootUnitCommand.Execute(relation);
            Messenger.Default.Unregister(this);
            Assert.Equal("u-3", jump.UUID);
        }

        [Fact]
        public void Sect_SaveSendsTheSectAndItComesBackChanged()
        {
            editor.Select(editor.Main.SchoolList[0]);
            editor.School.School.Money = 4321;
            // The last luck entry is chosen so the Assert.Same check below can tell it apart from
            // a copy.
            editor.School.School.SchoolFate = editor.School.AllSchoolLuck.Last();
            editor.Run(() => editor.School.SaveDataCommand.Execute(null));
            Assert.Equal(4321L, editor.Received(MsgToken.MSG_SCHOOL_SAVE_PROPERTY).Last().SchoolArgs.SchoolData.Money);

            editor.Select(editor.Main.SchoolList[0]);
            Assert.Equal(4321L, editor.School.School.Money);
            Assert.Same(editor.School.AllSchoolLuck.Last(), editor.School.School.SchoolFate);
        }

        [Fact]
        public void Portrait_SaveSendsTheDressAndItComesBack()
        {
            editor.Select(editor.UnitNamed("王五"));
            editor.Portrait.UnitData.Hat.ID = 7;
            editor.Run(() => editor.Portrait.SaveDataCommand.Execute(null));
            Assert.Equal(7, editor.Received(MsgToken.MSG_PORTRAIT_SAVE).Last().PortraitArgs.UnitData.Hat.ID);

            editor.Select(editor.UnitNamed("王五"));
            Assert.Equal(7, editor.Portrait.UnitData.Hat.ID);
        }

        [Fact]
        public void Transfer_SendsTheSaveTheOptionsAndThePickedUnits()
        {
            editor.Main.SelectedCacheData = editor.Main.CacheDataList[0];
            editor.Main.SelectedCacheUnitList = new ObservableCollection<Unit> { editor.UnitNamed("王五") };
            editor.Main.TransferData.IsAI = false;
            editor.Run(() => editor.Main.StartTransferUnitCommand.Execute(null));

            TransferUnitArgs sent = editor.Received(MsgToken.MSG_TRANSFER_START).Last().TransferUnitArgs;
            // This test never sets IsLuck, so true is the value TransferData already held.
            Assert.Equal(("save1", false, true), (sent.Folder, sent.TransferData.IsAI, sent.TransferData.IsLuck));
            Assert.Equal("u-3", Assert.Single(sent.Units).UUID);
        }

        [Fact]
        public void Errors_FromTheGameAndWithoutTheGameReachTheExceptionToken()
        {
            // Errors from earlier tests stay in the shared fixture, so the queue is emptied first.
            while (editor.Errors.TryDequeue(out _))
            {
            }
            // "nobody" is a UUID the GameMod does not know; its error must come back on the
            // exception token, and the text must name that UUID.
            editor.Select(new Unit("nobody", "无", "名"));
            Assert.Contains(editor.Errors, e => e.Message.Contains("服务端异常") && e.Message.Contains("nobody"));

            // A folder with no mapped file makes the send fail on the editor side; the finally
            // block restores the variable so later tests still reach the GameMod.
            Environment.SetEnvironmentVariable("HT_SHARED_MEMORY", Path.Combine(Path.GetTempPath(), "HT.Tests.none"));
            try
            {
                editor.Select(editor.UnitNamed("张三"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HT_SHARED_MEMORY", editor.Folder);
            }
            // Last is used because only the newest error belongs to this send.
            Assert.Equal("发送消息失败，未找到内存映射文件！", editor.Errors.Last().Message);
        }
    }
}
