/*
 * Checks Android_Extensions and AndroidUDPHandler against the in-memory preferences stub and a
 * UdpClient on loopback port 9050 that plays the server. A state saved through one
 * Android_Extensions must load through a fresh one. UDP datagrams must arrive unchanged in both
 * directions, and an all-zero reply must be left out of ServerMessages.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SyobonAction;
using SyobonAction_Online.Messages;
using SyobonAction_Online.Shared;
using SyobonSource;
using Xunit;

namespace SyobonAction_Online.Tests
{
    public class AndroidTests
    {
        [Fact]
        public void SaveStateHandler_LoadsWhatWasSaved()
        {
            ISaveStateHandler saves = new Android_Extensions();
            // Slot 901 is never written, so an unsaved slot must load as stage 0; each test uses
            // its own slots because the preferences stub is one static store shared by the whole
            // process.
            Assert.Equal(0, saves.LoadGameState(901).sta);

            saves.SaveGameState(902, new GameState { sta = 4, stb = 1, stc = 2 });
            GameState got = new Android_Extensions().LoadGameState(902);
            Assert.Equal((4, 1, 2), (got.sta, got.stb, got.stc));
        }

        [Fact]
        public void UDPClient_SendsToTheServerAndKeepsItsNonZeroAnswers()
        {
            using var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9050));
            IUDPClient udp = new AndroidUDPHandler("127.0.0.1");
            byte[] message = new IAMHERE { sta = 2, x = -5, visible = true }.toBytes();
            udp.SendMessage(message);

            var sender = new IPEndPoint(IPAddress.Any, 0);
            Assert.Equal(message, server.Receive(ref sender));
            byte[] answer = { 2, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0 };
            // An all-zero datagram goes out first, so Assert.Single below shows it was not kept.
            server.Send(new byte[12], 12, sender);
            server.Send(answer, answer.Length, sender);
            for (int i = 0; i < 100 && udp.ServerMessages.Count == 0; i++)
            {
                Thread.Sleep(20);
                udp.UpdateMessages();
            }
            Assert.Equal(answer, Assert.Single(udp.ServerMessages));
        }

        [Fact]
        public void UDPClient_WithAHostThatDoesNotResolve_SendsAndUpdatesWithoutCrashing()
        {
            // The .invalid domain never resolves, so sending and polling must not throw.
            IUDPClient udp = new AndroidUDPHandler("no-such-host.invalid");
            udp.SendMessage(new IAMHERE { sta = 1 }.toBytes());
            udp.UpdateMessages();
            Assert.Empty(udp.ServerMessages);
        }
    }
}
