/*
 * Sends byte messages to port 9050 of a host over UDP and queues the datagrams it receives. The
 * constructor creates and connects the client once and ignores errors; if creating the client
 * throws, it stays null and sending or updating does nothing. Callers must call UpdateMessages
 * repeatedly to move pending datagrams into ServerMessages, which is locked while items are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SyobonAction_Online.Shared;

namespace SyobonAction_Online
{
    class AndroidUDPHandler : IUDPClient
    {
        private const int MAX_BUFFER_SIZE = 2048;

        private UdpClient client;

        public List<byte[]> ServerMessages
        {
            get { return _ServerMessages; }
        }
        private List<byte[]> _ServerMessages = new List<byte[]>();

        DateTime lastConnectionAttempt;

        DnsEndPoint ipep = new DnsEndPoint("game-server.example",9050);
        Socket _socket;

        public AndroidUDPHandler(string host = "game-server.example")
        {
            try
            {
                client = new UdpClient(host, 9050);
                client.Connect(host, 9050);
                lastConnectionAttempt = DateTime.Now;
            }
            catch (Exception) { }
        }

        public void SendMessage(byte[] Message)
        {
            client?.Send(Message,Message.Length);
        }

        public void UpdateMessages()
        {
            while (client != null && client.Available > 0)
            {
                // Receive replaces endpoint with the sender's address.
                var endpoint = new IPEndPoint(IPAddress.Any, 9050);
                var data = client.Receive(ref endpoint);
                // Empty datagrams and all-zero datagrams are dropped, so {0,0} is skipped but
                // {0,1} is queued.
                if (data.Length > 0)
                    if (data.Where(s => s != 0).Any())
                        lock (ServerMessages)
                            _ServerMessages.Add(data);
            }
        }
    }
}
