// Stand-in for the game with its mod (a host program, not rebuilt): answers each request the way the editor reads the answer, from data.json.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using HTBackWorker.SharedMemory;
using Newtonsoft.Json;
using TallaLix;
using TallaLix.Args;

namespace GameModStandIn
{
    /// <summary>
    /// The stand-in's data file: the game's tables, units, sects and backup saves.
    /// </summary>
    public class StandInData
    {
        public VersionData Version { get; set; }
        public ConfArgs ConfArgs { get; set; }
        public List<UnitData> Units { get; set; }
        public List<SchoolData> Schools { get; set; }
        /// <summary>
        /// The units of each backup save, by its CacheData.Folder.
        /// </summary>
        public Dictionary<string, ObservableCollection<Unit>> CacheUnits { get; set; }
    }

    /// <summary>
    /// Creates the two channels and answers every request on a background thread.
    /// </summary>
    public sealed class GameMod : IDisposable
    {
        private const long Capacity = 16 * 1024 * 1024;

        private readonly StandInData data;
        private readonly TextWriter log;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private SharedChannel requests;
        private SharedChannel replies;
        private Thread thread;

        public string Folder { get; private set; }

        /// <param name="folder">the channels' folder; null for the editor's default</param>
        public GameMod(string folder, string dataFile, TextWriter log)
        {
            Folder = folder ?? SharedChannel.Folder;
            data = JsonConvert.DeserializeObject<StandInData>(File.ReadAllText(dataFile));
            this.log = log;
        }

        public void Start()
        {
            requests = SharedChannel.Create(Folder, SharedChannel.RequestName, Capacity);
            replies = SharedChannel.Create(Folder, SharedChannel.ReplyName, Capacity);
            thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    MsgData request = DataTool.JsonToMsgData(requests.Read(stop.Token));
                    try
                    {
                        foreach (MsgData reply in Answer(request))
                        {
                            replies.Write(DataTool.MsgDataToJson(reply));
                        }
                    }
                    catch (TimeoutException e)
                    {
                        log.WriteLine("reply not taken: " + e.Message);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                log.WriteLine("stand-in stopped: " + e.Message);
            }
        }

        /// <summary>
        /// The replies to one request, in the order they are written.
        /// </summary>
        public List<MsgData> Answer(MsgData request)
        {
            MsgType type = request.MsgType;
            try
            {
                switch (type.Token)
                {
                    case MsgToken.MSG_INIT_CONFDATA:
                        return new List<MsgData> { new MsgData(data.Version), new MsgData(type, data.ConfArgs) };
                    case MsgToken.MSG_GET_ALLUNITANDSCHOOL:
                        return Reply(type, new GameDataArgs
                        {
                            Units = new ObservableCollection<Unit>(data.Units.Select(u => new Unit(u))),
                            Schools = new ObservableCollection<School>(data.Schools.Select(s => new School(s)))
                        });
                    case MsgToken.MSG_GET_UNIT:
                        UnitData unit = FindUnit(request.UUID);
                        return Reply(type, new GameDataArgs { UnitData = unit, UpdateUnit = new ObservableCollection<Unit> { new Unit(unit) } });
                    case MsgToken.MSG_GET_SCHOOL:
                        SchoolData school = FindSchool(request.UUID);
                        return Reply(type, new GameDataArgs
                        {
                            SchoolData = school,
                            UpdateUnit = new ObservableCollection<Unit>((school.SchoolUnit ?? new ObservableCollection<Unit>()).Select(u => new Unit(u))),
                            UpdateSchool = new ObservableCollection<School> { new School(school) }
                        });
                    case MsgToken.MSG_GET_SKILLEFFECT:
                        FindUnit(request.UUID);
                        return Reply(type, new GameDataArgs
                        {
                            SkillEffects = new ObservableCollection<SkillEffect>(data.ConfArgs.SkillEffects.Where(
                                x => x.SkillType == request.SkillType && x.SkillID != null && x.SkillID.Contains(request.SkillID)))
                        });
                    case MsgToken.MSG_GET_CACHEUNIT:
                        ObservableCollection<Unit> units;
                        if (!data.CacheUnits.TryGetValue(request.TransferUnitArgs.Folder, out units))
                        {
                            throw new InvalidOperationException("No backup save " + request.TransferUnitArgs.Folder);
                        }
                        return Reply(type, new GameDataArgs { Units = new ObservableCollection<Unit>(units.Select(u => new Unit(u))) });
                    default:
                        Edit(request);
                        return new List<MsgData> { new MsgData(type) };
                }
            }
            catch (Exception e)
            {
                return new List<MsgData> { new MsgData(type, new ServerException(e.Message, e.StackTrace)) };
            }
        }

        private static List<MsgData> Reply(MsgType type, GameDataArgs args)
        {
            return new List<MsgData> { new MsgData(type, args) };
        }

        /// <summary>
        /// Prints the edit and keeps the whole unit or sect that it carries.
        /// </summary>
        private void Edit(MsgData request)
        {
            log.WriteLine(request.MsgType.Token + " " + JsonConvert.SerializeObject(request,
                new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
            UnitData unit = null;
            switch (request.MsgType.Token)
            {
                case MsgToken.MSG_PROPERTY_FIELD:
                case MsgToken.MSG_PROPERTY_APPLY:
                case MsgToken.MSG_PROPERTY_REBORN:
                    unit = request.PropertyArgs.UnitData;
                    break;
                case MsgToken.MSG_PORTRAIT_SAVE:
                    unit = request.PortraitArgs.UnitData;
                    break;
                case MsgToken.MSG_SCHOOL_SAVE_PROPERTY:
                    SchoolData school = request.SchoolArgs.SchoolData;
                    data.Schools[data.Schools.IndexOf(FindSchool(school.UUID))] = school;
                    break;
            }
            if (unit != null)
            {
                data.Units[data.Units.IndexOf(FindUnit(unit.UUID))] = unit;
            }
        }

        private UnitData FindUnit(string uuid)
        {
            UnitData unit = data.Units.FirstOrDefault(u => u.UUID == uuid);
            if (unit == null)
            {
                throw new KeyNotFoundException("No unit " + uuid);
            }
            return unit;
        }

        private SchoolData FindSchool(string uuid)
        {
            SchoolData school = data.Schools.FirstOrDefault(s => s.UUID == uuid);
            if (school == null)
            {
                throw new KeyNotFoundException("No school " + uuid);
            }
            return school;
        }

        public void Dispose()
        {
            stop.Cancel();
            if (thread != null)
            {
                thread.Join();
            }
            if (requests != null)
            {
                requests.Dispose();
                replies.Dispose();
                File.Delete(Path.Combine(Folder, SharedChannel.RequestName));
                File.Delete(Path.Combine(Folder, SharedChannel.ReplyName));
            }
        }
    }
}
