/*
 * A UDP transport that sends raw bytes and collects incoming datagrams into ServerMessages when
 * UpdateMessages is called.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using SyobonAction_Online.Messages;

namespace SyobonAction_Online.Shared
{
    public interface IUDPClient
    {
        List<byte[]> ServerMessages { get; }

        void SendMessage(byte[] Message);
        void UpdateMessages();
    }
}
