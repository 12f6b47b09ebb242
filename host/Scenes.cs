using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The scenes, built in code as the Unity player would load them: every object, its components
    /// and their inspector fields exist before the first Awake.
    /// </summary>
    public static partial class Scenes
    {
        public static void Build(string name)
        {
            PlayerLoop.Reset();
            Action build = name switch
            {
                "main" => MainScene,
                "tween" => TweenScene,
                _ => throw new ArgumentException("no scene " + name + " (main, tween)"),
            };
            PlayerLoop.Load(build);
        }

        static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f)
        {
            var o = new GameObject(name);
            if (parent != null) o.transform.SetParent(parent.transform);
            o.transform.position = new Vector3(x, y, 0f);
            return o;
        }

        static GameObject Prefab(string path)
        {
            var o = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            Resources.Register(path, o);
            return o;
        }

        static Sprite[] Blanks(int count)
        {
            var sprites = new Sprite[count];
            for (int i = 0; i < count; i++) sprites[i] = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), new Vector2());
            return sprites;
        }

        // The two DOTween sample scripts with their cubes.
        static void TweenScene()
        {
            Make("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
            var basics = Make("Basics").AddComponent<Basics>();
            basics.cubeA = Make("cubeA", null, -1f, 0f).transform;
            basics.cubeB = Make("cubeB", null, 1f, 0f).transform;
            Make("Sequences").AddComponent<Sequences>().target = Make("target", null, 0f, -2f).transform;
        }

        static void MainScene()
        {
            Make("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
            Make("HUD");

            GameObject bg = Make("BG");
            bg.AddComponent<SpriteRenderer>();
            bg.AddComponent<BG_Manager>().BG_sprite = Blanks(10);
            GameObject topBg = Make("TopBG");
            topBg.AddComponent<SpriteRenderer>();
            topBg.AddComponent<TopBGManager>().BG_sprite = Blanks(8);

            GameObject message = Prefab("Prefab/MessageText");
            message.AddComponent<Text>();
            message.AddComponent<Rigidbody2D>();
            message.AddComponent<MessageText>();
        }
    }
}
