// Plays the game's part: keeps the stage in save slot 1, tells the game server who and where the player is,
// and prints its answers. Arguments: player name, stage number, and the server's host (default 127.0.0.1).
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using SyobonAction;
using SyobonAction_Online;
using SyobonAction_Online.Messages;
using SyobonAction_Online.Shared;
using SyobonSource;

// Name and stage are required; a missing one throws IndexOutOfRangeException.
string name = args[0];
string host = args.Length > 2 ? args[2] : "127.0.0.1";

ISaveStateHandler saves = new Android_Extensions();
Console.WriteLine($"Save slot 1: stage {saves.LoadGameState(1).sta}");
// byte.Parse throws for a stage outside 0 to 255; only sta is set, so stb and stc are passed as 0.
saves.SaveGameState(1, new GameState { sta = byte.Parse(args[1]) });
GameState state = saves.LoadGameState(1);
Console.WriteLine($"Saved, save slot 1: stage {state.sta}");

IUDPClient udp = new AndroidUDPHandler(host);
var clock = Stopwatch.StartNew();
try
{
    udp.SendMessage(new IAMME { Name = name, Id = name }.toBytes());
    udp.SendMessage(new IAMHERE { sta = state.sta, stb = state.stb, stc = state.stc, x = 32, y = 64, visible = true }.toBytes());
    // Polls every 50 ms for up to 5 seconds; UpdateMessages only drains datagrams already waiting.
    while (udp.ServerMessages.Count < 2 && clock.Elapsed.TotalSeconds < 5)
    {
        udp.UpdateMessages();
        Thread.Sleep(50);
    }
}
catch (SocketException) { }
if (udp.ServerMessages.Count < 2)
{
    Console.WriteLine($"No answer from the game server at {host}:9050");
    return 1;
}

// The answers come in the order of the questions: NEIGHBOR_NAMES to IAMME, then SERVERSTATS to IAMHERE.
var neighbors = new NEIGHBOR_NAMES(udp.ServerMessages[0]).Neighbors;
Console.WriteLine("Neighbours: " + string.Join(", ", neighbors.Select(n => n.DisplayName)));
var stats = new SERVERSTATS(udp.ServerMessages[1]);
Console.WriteLine($"Online: {stats.TotalOnline}, near me: {stats.TotalNearMe}");
return 0;
