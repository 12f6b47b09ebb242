// Stand-ins for the device side of Unity: WWW (a real HTTP GET; the WWW_REDIRECT setting replaces
// the scheme and host of every URL, so the game's fixed hosts reach a server on this machine),
// Application.OpenURL (prints the URL) and the Android bridge (AndroidJavaClass/AndroidJavaObject)
// answering the calls the offer wall makes: android_id is the ANDROID_ID setting (null when
// unset), and no app is installed unless a test marks it so.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public sealed class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly byte[] bytes = new byte[0];

        public string error { get; }
        public bool isDone => true;
        public string text => System.Text.Encoding.UTF8.GetString(bytes);
        public override bool keepWaiting => !isDone;

        // The request completes before the constructor returns, so the coroutine that yields it
        // goes on in the next frame.
        public WWW(string url)
        {
            try
            {
                HttpResponseMessage response = client.GetAsync(Redirect(url)).GetAwaiter().GetResult();
                bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException || e is OperationCanceledException || e is UriFormatException)
            {
                error = e.Message;
            }
        }

        static string Redirect(string url)
        {
            string to = Environment.GetEnvironmentVariable("WWW_REDIRECT");
            if (string.IsNullOrEmpty(to)) return url;
            var uri = new Uri(url);
            return to.TrimEnd('/') + uri.PathAndQuery;
        }

        // A PNG keeps its width and height at bytes 16 and 20; anything else gives Unity's 8 x 8.
        public Texture2D texture => bytes.Length > 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G'
            ? new Texture2D(BigEndian(16), BigEndian(20))
            : new Texture2D(8, 8);

        int BigEndian(int at) => bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    public class AndroidJavaObject
    {
        /// <summary>The packages the device reports installed: none, unless a test adds one.</summary>
        public static readonly HashSet<string> InstalledPackages = new HashSet<string>();

        readonly string kind;

        public AndroidJavaObject(string kind) { this.kind = kind; }

        public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)(object)new AndroidJavaObject(fieldName);

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            if (methodName == "getLaunchIntentForPackage")
                return InstalledPackages.Contains((string)args[0]) ? (ReturnType)(object)new AndroidJavaObject("intent") : default;
            return (ReturnType)(object)new AndroidJavaObject(methodName);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            if (kind == "android.provider.Settings$Secure" && methodName == "getString" && (string)args[1] == "android_id")
                return (ReturnType)(object)Environment.GetEnvironmentVariable("ANDROID_ID");
            return default;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
