// Stand-in for the offer wall's server (GetList.php) and the leaderboard server (/lb/<code>/pipe/<n>),
// which are not on these machines. Listens on 127.0.0.1 only; the offers and the boards come from
// offers.json and boards.txt beside it. Start: dotnet run --project stubs/Server [port] (5080).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

public sealed class StandInServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly int port;
    /// <summary>Every SetPoint report received: the package whose install was rewarded.</summary>
    public readonly List<string> Points = new List<string>();

    public StandInServer(int port)
    {
        this.port = port;
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public static void Main(string[] args)
    {
        using var server = new StandInServer(args.Length > 0 ? int.Parse(args[0]) : 5080);
        Console.WriteLine("stand-in server on http://127.0.0.1:" + server.port + "/ (Ctrl+C stops it)");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Dispose() => listener.Close();

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (HttpListenerException) { return; }
            catch (ObjectDisposedException) { return; }
            byte[] body;
            try { body = Answer(context.Request); }
            catch (Exception e) when (e is IOException || e is FormatException || e is KeyNotFoundException)
            {
                context.Response.StatusCode = 404;
                body = Encoding.UTF8.GetBytes(e.Message);
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    static string Data(string file) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file));

    byte[] Answer(HttpListenerRequest request)
    {
        string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
        if (path[0] == "GetList.php" && request.QueryString["Type"] == "GetList_V2")
        {
            JsonNode offers = JsonNode.Parse(Data("offers.json"));
            foreach (JsonNode offer in offers["list"].AsArray())
                offer["Icon"] = "http://127.0.0.1:" + port + "/icon/" + offer["Package"] + ".png";
            return Encoding.UTF8.GetBytes(offers.ToJsonString());
        }
        if (path[0] == "GetList.php" && request.QueryString["Type"] == "SetPoint")
        {
            string package = request.QueryString["Package"] ?? "";
            lock (Points) Points.Add(package);
            // The offer's own Result; a package that the list does not offer earns nothing.
            JsonNode offer = JsonNode.Parse(Data("offers.json"))["list"].AsArray().FirstOrDefault(o => (string)o["Package"] == package);
            return Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { Result = offer == null ? 0 : (int)offer["Result"], Success = offer != null, Package = package }));
        }
        if (path[0] == "icon")
            return BlankPng(64, 64);
        if (path.Length == 4 && path[0] == "lb" && path[2] == "pipe")
            return Encoding.UTF8.GetBytes(Board(path[1], int.Parse(path[3])));
        throw new KeyNotFoundException("no such page: " + request.Url.AbsolutePath);
    }

    // Board rows: board, name, guild, score, seconds, text, date (tab-separated, a header first).
    static string Board(string code, int count)
    {
        var lines = Data("boards.txt").Split('\n').Skip(1).Select(l => l.TrimEnd('\r').Split('\t'))
            .Where(c => c.Length == 7 && c[0] == code).OrderByDescending(c => int.Parse(c[3])).Take(count).ToList();
        var text = new StringBuilder();
        for (int i = 0; i < lines.Count; i++)
        {
            string[] c = lines[i];
            string name = Convert.ToBase64String(Encoding.UTF8.GetBytes(c[1] + "," + c[2]));
            text.Append(string.Join("|", name, c[3], c[4], c[5], c[6], i)).Append('\n');
        }
        return text.ToString();
    }

    // A transparent PNG of the given size, for the offers' icons.
    static byte[] BlankPng(int width, int height)
    {
        var raw = new MemoryStream();
        using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            for (int y = 0; y < height; y++) z.Write(new byte[1 + width * 4]);
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        var header = new byte[13];
        BigEndian(header, 0, width);
        BigEndian(header, 4, height);
        header[8] = 8;
        header[9] = 6;
        Chunk(png, "IHDR", header);
        Chunk(png, "IDAT", raw.ToArray());
        Chunk(png, "IEND", new byte[0]);
        return png.ToArray();
    }

    static void Chunk(Stream png, string type, byte[] data)
    {
        var length = new byte[4];
        BigEndian(length, 0, data.Length);
        png.Write(length);
        byte[] typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        png.Write(typed);
        var crc = new byte[4];
        BigEndian(crc, 0, (int)Crc32(typed));
        png.Write(crc);
    }

    static void BigEndian(byte[] to, int at, int value)
    {
        for (int i = 0; i < 4; i++) to[at + i] = (byte)(value >> (24 - 8 * i));
    }

    static uint Crc32(byte[] data)
    {
        uint crc = 0xFFFFFFFF;
        foreach (byte b in data)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
        return ~crc;
    }
}
