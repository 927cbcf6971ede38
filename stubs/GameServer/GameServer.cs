// Stand-in for the game's web server (cloud.appserver.example, cloud.analytics.example): serves the /bc, /pga and /imgs paths that PWS and PolyAnalytics call, from data.json; cloud saves and gift times live in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

public static class GameServer
{
    static readonly JsonSerializerOptions plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static void Main(string[] args)
    {
        int port = 5080;
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--port")
                port = int.Parse(args[i + 1]);
        Start(port);
        Console.WriteLine("GameServer listening on http://127.0.0.1:" + port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Serves on 127.0.0.1:port until the returned listener is stopped; cloud saves and gift times live as long as it does.</summary>
    public static HttpListener Start(int port, string dataFile = null)
    {
        var data = JsonNode.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json"))).AsObject();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(() => Loop(listener, data)) { IsBackground = true }.Start();
        return listener;
    }

    static void Loop(HttpListener listener, JsonObject data)
    {
        var cloud = new Dictionary<string, string>();
        var gifts = new Dictionary<string, long>();
        byte[] png = BlankPng();
        while (true)
        {
            HttpListenerContext ctx;
            try { ctx = listener.GetContext(); }
            catch (Exception) { return; }
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                if ((path.StartsWith("/imgs/_musicians/") || path.StartsWith("/imgs/_news/")) && path.EndsWith(".png"))
                    Send(ctx, 200, "image/png", png);
                else
                    Handle(ctx, path, data, cloud, gifts);
            }
            catch (Exception e)
            {
                try { SendJson(ctx, 400, Error(400, e.Message)); } catch (Exception) { }
            }
        }
    }

    /// <summary>Answers one request; gifts holds each device's next gift time, due giftSeconds after its first ask or its last gift.</summary>
    static void Handle(HttpListenerContext ctx, string path, JsonObject data, Dictionary<string, string> cloud, Dictionary<string, long> gifts)
    {
        string raw = ctx.Request.Url.Query.TrimStart('?');
        if (ctx.Request.HasEntityBody)
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                raw += "&" + r.ReadToEnd();
        string json = "{}";
        foreach (string pair in raw.Split('&'))
            if (pair.StartsWith("d=") && pair.Length > 2)
                json = UnPack(WebUtility.UrlDecode(pair.Substring(2)).Replace(' ', '+')); // base64 has no spaces: a space was an unescaped '+'
        var post = JsonNode.Parse(json).AsObject();
        string fbid = post["FBID"] == null ? "" : post["FBID"].GetValue<string>();
        string did = post["dID"] == null ? "" : post["dID"].GetValue<string>();
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), wait = data["giftSeconds"].GetValue<long>();

        JsonNode answer = null;
        switch (path)
        {
            case "/bc/stime":
            case "/bc/msgbox":
                answer = data[path.Substring(4)].DeepClone();
                break;
            case "/bc/gtime":
                if (!gifts.ContainsKey(did))
                    gifts[did] = now + wait;
                answer = new JsonObject { ["stime"] = now, ["gtime"] = gifts[did] };
                break;
            case "/bc/cs":
                cloud[fbid] = post["Data"] == null ? "" : post["Data"].GetValue<string>();
                break;
            case "/bc/cl":
                cloud.TryGetValue(fbid, out string saved);
                answer = new JsonObject { ["FBID"] = fbid, ["Data"] = saved ?? "" };
                break;
            case "/bc/cc":
                answer = new JsonObject { ["FBID"] = fbid, ["exists"] = cloud.ContainsKey(fbid) ? "1" : "0" };
                break;
            case "/bc/grec":
                gifts[did] = now + wait;
                break;
            case "/pga/r":
            case "/pga/p":
            case "/pga/e":
            case "/pga/s":
                Console.WriteLine(path.Substring(1) + " " + post.ToJsonString(plain));
                break;
            default:
                SendJson(ctx, 404, Error(404, "not found: " + path));
                return;
        }
        var success = answer == null ? new JsonObject { ["response"] = "OK" } : new JsonObject { ["data"] = Pack(answer.ToJsonString(plain)) };
        SendJson(ctx, 200, new JsonObject { ["success"] = success });
    }

    static JsonObject Error(int code, string message)
    {
        return new JsonObject { ["error"] = new JsonObject { ["code"] = code, ["message"] = message } };
    }

    static void SendJson(HttpListenerContext ctx, int status, JsonObject body)
    {
        Send(ctx, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(body.ToJsonString(plain)));
    }

    static void Send(HttpListenerContext ctx, int status, string type, byte[] body)
    {
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type;
        ctx.Response.ContentLength64 = body.Length;
        ctx.Response.OutputStream.Write(body, 0, body.Length);
        ctx.Response.Close();
    }

    // The protocol's packing, as PWS.Pack: base64 of the UTF-8 text, then ROT13 of its letters.
    static string Pack(string s)
    {
        return Rot(Convert.ToBase64String(Encoding.UTF8.GetBytes(s)));
    }

    static string UnPack(string s)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(Rot(s)));
    }

    static string Rot(string s)
    {
        var sb = new StringBuilder();
        foreach (char c in s)
            sb.Append(char.IsAsciiLetter(c) ? (char)(((c & 223) - 52) % 26 + (c & 32) + 65) : c);
        return sb.ToString();
    }

    // A 1x1 transparent RGBA PNG.
    static byte[] BlankPng()
    {
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        Chunk(png, "IHDR", new byte[] { 0, 0, 0, 1, 0, 0, 0, 1, 8, 6, 0, 0, 0 });
        var z = new MemoryStream();
        using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true))
            zs.Write(new byte[5]);
        Chunk(png, "IDAT", z.ToArray());
        Chunk(png, "IEND", new byte[0]);
        return png.ToArray();
    }

    static void Chunk(Stream s, string type, byte[] body)
    {
        var b = new byte[body.Length + 4];
        Encoding.ASCII.GetBytes(type).CopyTo(b, 0);
        body.CopyTo(b, 4);
        uint crc = 0xFFFFFFFF;
        foreach (byte x in b)
        {
            crc ^= x;
            for (int k = 0; k < 8; k++)
                crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
        BigEndian(s, (uint)body.Length);
        s.Write(b);
        BigEndian(s, ~crc);
    }

    static void BigEndian(Stream s, uint v)
    {
        s.Write(new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
    }
}
