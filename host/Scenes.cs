/*
 * Builds a named scene and supplies the helpers that the scene builders share. Build clears
 * PlayerLoop, picks the builder for the name and hands it to PlayerLoop.Load. Make and Prefab
 * create objects, Wire fills a component's null references with generated children through Piece,
 * and Blanks makes blank sprites.
 */
using System;
using System.Reflection;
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
            // An unknown name throws here, after the reset but before anything loads.
            Action build = name switch
            {
                "main" => MainScene,
                "tween" => TweenScene,
                "cpitest" => CpiTestScene,
                _ => throw new ArgumentException("no scene " + name + " (main, tween, cpitest)"),
            };
            PlayerLoop.Load(build);
        }

        static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f)
        {
            var o = new GameObject(name);
            // Position is set after parenting and in world space, so x and y are world coordinates
            // whatever the parent is.
            if (parent != null) o.transform.SetParent(parent.transform);
            o.transform.position = new Vector3(x, y, 0f);
            return o;
        }

        static GameObject Prefab(string path)
        {
            // The object is named after the last path segment: Prefab/HPBar gives HPBar, and a
            // path with no slash keeps its whole text because LastIndexOf returns -1.
            var o = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            Resources.Register(path, o);
            return o;
        }

        // The inspector's unset references, one pass: a child object per field (a GameObject is a
        // UI piece with an Image, inactive as closed panels and hidden badges start), arrays
        // sized `arrays`.
        static T Wire<T>(T component, int arrays = 7) where T : Component
        {
            // DeclaredOnly skips public fields inherited from base classes.
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
                // Only GameObject, Sprite and component references are filled; strings, numbers
                // and other types are left as they are.
                if (type != typeof(GameObject) && type != typeof(Sprite) && !typeof(Component).IsAssignableFrom(type)) continue;
                if (!field.FieldType.IsArray)
                {
                    if (field.GetValue(component) == null) field.SetValue(component, Piece(type, field.Name, component.gameObject));
                    continue;
                }
                // A pre-sized array keeps its length and only a null array gets the default, so
                // Wire(ranking, 5) still fills all 30 entries of a 30-slot array.
                var array = (Array)field.GetValue(component) ?? Array.CreateInstance(type, arrays);
                for (int i = 0; i < array.Length; i++)
                    if (array.GetValue(i) == null) array.SetValue(Piece(type, field.Name + i, component.gameObject), i);
                field.SetValue(component, array);
            }
            return component;
        }

        static object Piece(Type type, string name, GameObject parent)
        {
            // Sprites need no child object; each one gets its own blank sprite.
            if (type == typeof(Sprite)) return Blanks(1)[0];
            GameObject o = Make(name, parent);
            if (type == typeof(GameObject))
            {
                o.AddComponent<Image>();
                o.SetActive(false);
                return o;
            }
            // Any other component type is added to a new child named after the field.
            return o.AddComponent(type);
        }

        static Sprite[] Blanks(int count)
        {
            var sprites = new Sprite[count];
            // Each sprite has its own 1x1 texture and a bottom-left pivot.
            for (int i = 0; i < count; i++) sprites[i] = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), new Vector2());
            return sprites;
        }

        // The two DOTween sample scripts with their cubes.
        static void TweenScene()
        {
            Make("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
            var basics = Make("Basics").AddComponent<Basics>();
            // The two cubes start on either side of the origin, and Sequences gets its own target
            // below them.
            basics.cubeA = Make("cubeA", null, -1f, 0f).transform;
            basics.cubeB = Make("cubeB", null, 1f, 0f).transform;
            Make("Sequences").AddComponent<Sequences>().target = Make("target", null, 0f, -2f).transform;
        }
    }
}
