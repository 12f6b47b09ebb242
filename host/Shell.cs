/*
 * Drives a built scene from text commands. The constructor builds the scene and runs one frame.
 * Run splits each line into a command word and one optional argument, then dispatches it to
 * helpers that find objects by name, invoke component methods through reflection, step frames, or
 * print Text contents and transforms into the returned string. Nothing advances between calls
 * except through wait.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The player's hands: each typed command does what a Unity button, panel or the passing of
    /// time does. Time stands still between commands; `wait S` lets S seconds of frames run.
    /// </summary>
    public class Shell
    {
        /// <summary>
        /// Every frame step advances time by this much, so wait 1 runs 50 frames.
        /// </summary>
        public const float FrameSeconds = 0.02f;
        public bool Quit { get; private set; }

        public Shell(string scene)
        {
            Scenes.Build(scene);
            // One frame runs before the first command.
            PlayerLoop.Step(FrameSeconds);
        }

        public string Run(string line)
        {
            // At most two parts, the command and the rest: click DataManager.MessageBox hi gives
            // click and DataManager.MessageBox hi.
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            // A missing argument is null, and each command handles that on its own: wait falls
            // back to 1 second, and show lists every active text.
            string arg = words.Length > 1 ? words[1].Trim() : null;
            var output = new StringBuilder();
            switch (words[0])
            {
                case "click": Click(arg, output); break;
                case "open": Object(arg, output)?.SetActive(true); break;
                case "close": Object(arg, output)?.SetActive(false); break;
                case "wait": Wait(float.Parse(arg ?? "1", CultureInfo.InvariantCulture)); break;
                case "show": Show(arg, output); break;
                case "where": Where(arg, output); break;
                // Only the bool is broadcast; DataManager saves when it receives true.
                case "pause": PlayerLoop.Broadcast("OnApplicationPause", true); break;
                case "resume": PlayerLoop.Broadcast("OnApplicationPause", false); break;
                case "quit":
                    PlayerLoop.Broadcast("OnApplicationQuit");
                    // Set after the broadcast so that the quit handlers, such as DataManager's
                    // save, run before the caller stops.
                    Quit = true;
                    break;
                default:
                    output.AppendLine("commands: click Component.Method [arg], open Name, close Name, wait S, show [Name], where Name, pause, resume, quit");
                    break;
            }
            return output.ToString();
        }

        static void Wait(float seconds)
        {
            // Frames are counted by rounding: 1 second gives 50 steps, 0.5 gives 25, and zero or a
            // negative value gives none.
            for (int i = (int)Math.Round(seconds / FrameSeconds); i > 0; i--) PlayerLoop.Step(FrameSeconds);
        }

        static GameObject Object(string name, StringBuilder output)
        {
            // The first object with that name wins; a miss is reported and null is returned, which
            // open and close skip through ?..
            GameObject found = PlayerLoop.SceneObjects.FirstOrDefault(o => o.name == name);
            if (found == null) output.AppendLine("no object " + name);
            return found;
        }

        // A Button's onClick: a public method of the first active component of that type.
        static void Click(string target, StringBuilder output)
        {
            // Splits into the target and the argument: DataManager.MessageBox hi becomes
            // DataManager.MessageBox and hi.
            string[] parts = (target ?? "").Split(' ', 2);
            string[] names = parts[0].Split('.');
            // Only components on active objects count, in scene order, and the match is on the
            // type's short name.
            MonoBehaviour component = names.Length == 2 ? PlayerLoop.SceneObjects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == names[0]) : null;
            // The parameter count must be 1 when an argument is given and 0 when not, so methods
            // with more parameters can never be clicked.
            MethodInfo method = component?.GetType().GetMethods().FirstOrDefault(m => m.Name == names[1] && m.GetParameters().Length == parts.Length - 1);
            if (method == null)
            {
                output.AppendLine("nothing active to click: " + target);
                return;
            }
            object[] args = method.GetParameters().Select(p => Argument(p.ParameterType, parts[1], output)).ToArray();
            // An exception thrown inside the method is reported in the output instead of ending
            // the command loop.
            try { method.Invoke(component, args); }
            catch (TargetInvocationException e) { output.AppendLine("Error: " + e.InnerException); }
        }

        static object Argument(Type type, string text, StringBuilder output)
        {
            // A GameObject argument is looked up by name; int and float are parsed with the
            // invariant culture; any other type receives the raw string.
            if (type == typeof(GameObject)) return Object(text, output);
            if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(float)) return float.Parse(text, CultureInfo.InvariantCulture);
            return text;
        }

        static void Show(string under, StringBuilder output)
        {
            // With a name, only objects that have that name or lie under it are listed; without
            // one, every active object's Text is listed.
            foreach (GameObject o in PlayerLoop.SceneObjects.Where(o => o.activeInHierarchy && (under == null || Within(o, under))))
                foreach (Text text in o.GetComponents<Text>())
                    output.AppendLine(o.name + ": " + text.text);
        }

        static bool Within(GameObject o, string name)
        {
            // Walks up the parents to the root, so a match on any ancestor's name counts.
            for (Transform t = o.transform; t != null; t = t.parent)
                if (t.gameObject.name == name) return true;
            return false;
        }

        static void Where(string name, StringBuilder output)
        {
            // Prints the world position and rotation but the local scale.
            GameObject o = Object(name, output);
            if (o != null)
                output.AppendLine($"{name} position {o.transform.position} rotation {o.transform.eulerAngles} scale {o.transform.localScale}");
        }
    }
}
