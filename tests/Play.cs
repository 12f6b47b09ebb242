using System.Linq;
using Host;
using UnityEngine;
using Xunit;

// The engine's scene is one per process, as in the Unity player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Starts a scene of the host, as a player starts the game, with a repeatable dice.</summary>
    public static class Play
    {
        /// <summary>A new player: no saved game, unless the save of the last start is kept.</summary>
        public static Shell Start(string scene = "main", int seed = 1, bool keepSave = false)
        {
            if (!keepSave) System.Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".prefs"));
            Random.InitState(seed);
            return new Shell(scene);
        }

        static StandInServer server;

        /// <summary>The stand-in server on a loopback port, with the game's hosts redirected to it.</summary>
        public static StandInServer Server
        {
            get
            {
                if (server == null)
                {
                    server = new StandInServer(5181);
                    System.Environment.SetEnvironmentVariable("WWW_REDIRECT", "http://127.0.0.1:5181");
                }
                return server;
            }
        }

        /// <summary>What the game prints to the console (Debug.Log, Application.OpenURL) while `play` runs.</summary>
        public static string Console(System.Action play)
        {
            var output = new System.IO.StringWriter();
            System.IO.TextWriter console = System.Console.Out;
            System.Console.SetOut(output);
            try { play(); }
            finally { System.Console.SetOut(console); }
            return output.ToString();
        }

        public static int Enemies => GameObject.FindGameObjectsWithTag("Enemy").Length;

        /// <summary>The name of the inventory item the last draw (gem or field drop) rolled.</summary>
        public static string Drawn()
        {
            DataManager d = DataManager.Instance;
            string[] names = { d.Inven_weaponName, d.Inven_shieldName, d.Inven_armorName, d.Inven_shoesName, d.Inven_ringName, d.Inven_amuletName, d.Inven_ring2Name };
            return names[Find<GachaManager>().tempList];
        }

        public static T Find<T>() where T : Component
            => PlayerLoop.SceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();

        /// <summary>The floating notices on screen now.</summary>
        public static string[] Notices() => PlayerLoop.SceneObjects.Where(o => o.name == "MessageText(Clone)").Select(o => o.GetComponent<UnityEngine.UI.Text>().text).ToArray();

        public static string Text(string name) => Object(name).GetComponent<UnityEngine.UI.Text>().text;

        /// <summary>A scene object by name, or by "Parent/Name" where two share a name.</summary>
        public static GameObject Object(string name)
        {
            string[] path = name.Split('/');
            return PlayerLoop.SceneObjects.FirstOrDefault(o => o.name == path[^1] && (path.Length == 1 || o.transform.parent?.gameObject.name == path[0]));
        }
    }
}
