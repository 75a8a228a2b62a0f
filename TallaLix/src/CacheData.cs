/*
 * A plain record that Newtonsoft.Json can serialize. Name2 joins Folder, Name, GradeName and
 * GameLevel with " - ", so F, N, G, L gives "F - N - G - L", and JsonIgnore keeps it out of the
 * JSON. The constructor takes gameLevel before gradeName.
 */
using Newtonsoft.Json;

namespace TallaLix
{
    public class CacheData
    {
        public string Name { get; set; }

        public string GradeName { get; set; }


        public string Time { get; set; }

        public string GameLevel { get; set; }

        public string Folder { get; set; }

        [JsonIgnore]
        public string Name2 { get => Folder + " - " + Name + " - " + GradeName + " - " + GameLevel; }

        public CacheData()
        {
            
        }

        public CacheData(string name, string gameLevel, string gradeName, string time,string folder)
        {
            Name = name;
            GradeName = gradeName;
            Time = time;
            GameLevel = gameLevel;
            Folder = folder;
        }
    }
}
