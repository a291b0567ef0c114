using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: creates the game root, runs frames and reports each state change.
/// Options: --seconds N (run time, default 30), --until STATE (stop once the game is in STATE; the
/// run fails if it is not reached), --url URL (CGameCfg.UrlBasePath; default the Assets/Server
/// folder), --fps N (frames per second, default 30), --server PORT (start the game server stand-in on
/// 127.0.0.1, TCP on PORT, 0 for any free one, and connect the game to it), --go STATE[,STATE...] (once
/// the game has left PreLoad, switch it on to each state in turn, the next once the last is reached),
/// --match (play the scripted one-against-one of MatchScript against the server stand-in in the first
/// Match of --go, added at its end when it names none; the states after it follow the script), --guide
/// LESSON (the same match with the newbie lesson LESSON, a GuideType such as Shoot, in place of the
/// scripted keys: its drill takes over the keys until it hands them back).
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        float seconds = 30f;
        float fps = 30f;
        string until = null;
        int? serverPort = null;
        Queue<EStateType> go = new Queue<EStateType>();
        GuideType lesson = GuideType.None;
        bool match = Array.IndexOf(args, "--match") >= 0;
        args = Array.FindAll(args, a => a != "--match");
        string root = FindRoot();
        string url = new Uri(Path.Combine(root, "Assets", "Server")).AbsoluteUri;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--seconds": if (!float.TryParse(args[i + 1], out seconds)) goto default; break;
                case "--until": until = args[i + 1]; break;
                case "--url": url = args[i + 1]; break;
                case "--fps": if (!float.TryParse(args[i + 1], out fps)) goto default; break;
                case "--server":
                    if (!int.TryParse(args[i + 1], out int port) || port < IPEndPoint.MinPort || port > IPEndPoint.MaxPort)
                        goto default;
                    serverPort = port;
                    break;
                case "--guide":
                    if (!Enum.TryParse(args[i + 1], out lesson))
                    {
                        Console.Error.WriteLine("unknown lesson " + args[i + 1]);
                        return 2;
                    }
                    match = true;
                    break;
                case "--go":
                    foreach (string state in args[i + 1].Split(','))
                    {
                        if (!Enum.TryParse(state, out EStateType goState))
                        {
                            Console.Error.WriteLine("unknown state " + state);
                            return 2;
                        }
                        go.Enqueue(goState);
                    }
                    break;
                default: Console.Error.WriteLine("bad option " + args[i] + " " + args[i + 1]); return 2;
            }
        }
        EStateType target = EStateType.PreLoad;
        if (until != null && !Enum.TryParse(until, out target))
        {
            Console.Error.WriteLine("unknown state " + until);
            return 2;
        }

        Application.SetPaths(root, Path.Combine(Path.GetTempPath(), "GameHostCache"));
        CGameCfg.UrlBasePath = url;
        bool playing = match;
        CGameRoot.OnPostStateChange += (newState, oldState) =>
        {
            Console.WriteLine("state: " + oldState + " -> " + newState);
            if (newState != EStateType.PreLoad && go.Count > 0 && !(playing && newState == EStateType.Match))
                CGameRoot.SwitchToState(go.Dequeue());
        };

        GameObject cameraObject = new GameObject("Main Camera");
        cameraObject.tag = "MainCamera";
        cameraObject.AddComponent<Camera>();
        UnityEngine.Object.DontDestroyOnLoad(cameraObject);
        GameObject uiRootObject = new GameObject("UI Root");
        uiRootObject.AddComponent<UIRoot>();
        UnityEngine.Object.DontDestroyOnLoad(uiRootObject);
        GameObject rootObject = new GameObject("GameRoot");
        rootObject.AddComponent<CGameRoot>();
        Console.WriteLine("state: " + CGameRoot.CurState);
        MatchScript script = null;
        if (serverPort != null || match)
        {
            GameServer.LocalGameServer server = new GameServer.LocalGameServer();
            try
            {
                server.Start(serverPort ?? 0);
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("the server stand-in cannot listen on port " + serverPort + ": " + e.Message);
                return 2;
            }
            NetManager.GameConn("127.0.0.1", server.TcpPort, ok => Console.WriteLine("server: 127.0.0.1:" + server.TcpPort + (ok ? " connected" : " not connected")));
            if (match)
            {
                script = new MatchScript(server) { Lesson = lesson };
                if (!go.Contains(EStateType.Match))
                    go.Enqueue(EStateType.Match);
            }
        }
        if (script != null && !script.Play(1f / fps, (int)(seconds * fps)))
        {
            Console.Error.WriteLine("the match did not start");
            return 1;
        }
        playing = false;
        if (script != null && go.Count > 0)
            CGameRoot.SwitchToState(go.Dequeue());

        PlayerLoop.RunUntil(() => Application.QuitRequested || until != null && CGameRoot.CurState == target, 1f / fps, (int)(seconds * fps));
        Console.WriteLine("ended in " + CGameRoot.CurState + " after " + Time.frameCount + " frames" + (ApplicationHelper.IsForceUpdate ? " (forced update: " + ApplicationHelper.ForceUpdateUrl + ")" : ""));
        if (PlayerLoop.Exceptions.Count > 0)
        {
            Console.Error.WriteLine(PlayerLoop.Exceptions.Count + " exception(s) during the run");
            return 1;
        }
        if (until != null && CGameRoot.CurState != target)
        {
            Console.Error.WriteLine("state " + until + " not reached");
            return 1;
        }
        return 0;
    }

    private static string FindRoot()
    {
        for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
        {
            if (Directory.Exists(Path.Combine(dir, "Assets", "Server")))
                return dir;
        }
        return Directory.GetCurrentDirectory();
    }
}
