using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The program as its user starts it: the player's Splash scene, which loads Main. Standard output
/// (URLs, share intents, board flushes) is captured; Server() starts the game server stand-in.
/// </summary>
public abstract class SceneTest : WorldTest
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    HttpListener server;

    protected SceneTest()
    {
        Console.SetOut(output);
    }

    protected string Output { get { return output.ToString(); } }

    /// <summary>Starts the game from its Splash scene and runs the given seconds (Main is loaded after the first frame).</summary>
    protected void Start(float seconds = 1)
    {
        Program.Start();
        World.Run(seconds);
    }

    protected static void Run(float seconds) { World.Run(seconds); }

    /// <summary>A player command: send, trigger, key, type, show, dump.</summary>
    protected static string Cmd(string line) { return Program.Run(line); }

    /// <summary>Opens the save dialog, taps the name field, types the name and taps Save.</summary>
    protected static void Save(string name)
    {
        Cmd("send PGFileManager OpenSaveDialog");
        Cmd("send SongNameButton SimulateClick");
        Cmd("type " + name);
        Cmd("send SaveDialog SaveFile");
        Run(0.5f);
    }

    protected static void MySongsTab()
    {
        Cmd("send SongTab1 Bas");
        Run(0.5f);
    }

    /// <summary>The game server stand-in on a free loopback port, with UNITY_SERVER pointing at it.</summary>
    protected void Server()
    {
        int port = FreePort();
        server = GameServer.Start(port);
        Environment.SetEnvironmentVariable("UNITY_SERVER", "http://127.0.0.1:" + port);
    }

    protected static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public override void Dispose()
    {
        Console.SetOut(console);
        Environment.SetEnvironmentVariable("UNITY_SERVER", null);
        if (server != null) server.Stop();
        base.Dispose();
    }
}
