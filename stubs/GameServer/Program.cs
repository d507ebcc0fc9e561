// Stand-in for the game's UDP server: listens on 127.0.0.1:9050 until it is stopped. It answers an IAMME with
// the NEIGHBOR_NAMES of every name it has heard, and an IAMHERE with the SERVERSTATS of the senders it knows
// and of those on the sender's stage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SyobonAction_Online.Messages;

var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9050));
var names = new Dictionary<IPEndPoint, string>();
var stages = new Dictionary<IPEndPoint, IAMHERE>();
Console.WriteLine("Game server stand-in on 127.0.0.1:9050");
while (true)
{
    var sender = new IPEndPoint(IPAddress.Any, 0);
    byte[] data = server.Receive(ref sender);
    byte[] answer;
    switch ((MessageTypeClient)data[4])
    {
        case MessageTypeClient.IAMME:
            names[sender] = new IAMME(data).Name;
            answer = new NEIGHBOR_NAMES { Neighbors = names.Values.Select(name => new Neighbor { DisplayName = name }).ToList() }.toBytes();
            Console.WriteLine($"{sender} IAMME {names[sender]}: {names.Count} names");
            break;
        case MessageTypeClient.IAMHERE:
            var here = new IAMHERE(data);
            stages[sender] = here;
            var stats = new SERVERSTATS
            {
                TotalOnline = names.Keys.Union(stages.Keys).Count(),
                TotalNearMe = stages.Values.Count(s => s.sta == here.sta && s.stb == here.stb && s.stc == here.stc)
            };
            answer = stats.toBytes();
            Console.WriteLine($"{sender} IAMHERE stage {here.sta}-{here.stb}-{here.stc}: online {stats.TotalOnline}, near {stats.TotalNearMe}");
            break;
        default:
            Console.WriteLine($"{sender} message type {data[4]}: no answer");
            continue;
    }
    server.Send(answer, answer.Length, sender);
}
