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
        public static Shell Start(string scene = "main", int seed = 1)
        {
            Random.InitState(seed);
            return new Shell(scene);
        }

        public static T Find<T>() where T : Component
            => PlayerLoop.SceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();

        public static GameObject Object(string name) => PlayerLoop.SceneObjects.FirstOrDefault(o => o.name == name);
    }
}
