/*
 * Round-trips each message type through toBytes and its byte-array constructor, checking field
 * values, the leading bytes of IAMHERE, the cutting of an overlong IAMME name, and how
 * NEIGHBOR_NAMES handles a message cut short.
 */
using System.Collections.Generic;
using System.Linq;
using SyobonAction_Online.Messages;
using Xunit;

namespace SyobonAction_Online.Tests
{
    public class MessagesTests
    {
        [Fact]
        public void IAMHERE_RoundTrips()
        {
            var sent = new IAMHERE { clientVersion = 7, sta = 1, stb = 2, stc = 3, x = -120, y = 300, imgX = 4, imgY = 5, mirror = true, visible = false };
            byte[] bytes = sent.toBytes();
            Assert.Equal(new byte[] { 7, 0, 1, 0, 1 }, bytes.Take(5));

            var got = new IAMHERE(bytes);
            // The -120 checks that a negative position survives the round trip.
            Assert.Equal((1, 2, 3, -120, 300, 4, 5), (got.sta, got.stb, got.stc, (int)got.x, (int)got.y, got.imgX, got.imgY));
            Assert.True(got.mirror);
            Assert.False(got.visible);
        }

        [Fact]
        public void IAMME_RoundTripsAndCutsLongNames()
        {
            var got = new IAMME(new IAMME { Name = "しょぼん", Id = "player-1" }.toBytes());
            Assert.Equal("しょぼん", got.Name);
            Assert.Equal("player-1", got.Id);

            // 86 characters of three UTF-8 bytes each: 258 bytes, over the single length byte.
            string longName = new string('猫', 86);
            got = new IAMME(new IAMME { Name = longName, Id = "player-2" }.toBytes());
            // 85 characters make 255 bytes, the most one length byte holds, and the Id after the
            // name must still parse, so the written length matches the cut name.
            Assert.Equal(new string('猫', 85), got.Name);
            Assert.Equal("player-2", got.Id);
        }

        [Fact]
        public void NEIGHBOR_NAMES_RoundTripsAndKeepsWhatParsesOfACutMessage()
        {
            var sent = new NEIGHBOR_NAMES
            {
                Neighbors = new List<Neighbor>
                {
                    new Neighbor { r = 255, g = 10, b = 20, DisplayName = "Syobon" },
                    new Neighbor { r = 1, g = 2, b = 3, DisplayName = "ねこ" },
                }
            };
            byte[] bytes = sent.toBytes();
            var got = new NEIGHBOR_NAMES(bytes).Neighbors;
            Assert.Equal(new[] { "Syobon", "ねこ" }, got.Select(n => n.DisplayName));
            Assert.Equal((255, 10, 20), (got[0].r, got[0].g, got[0].b));
            Assert.Equal((1, 2, 3), (got[1].r, got[1].g, got[1].b));

            // Cut after the second neighbour's colours, before its name's length.
            got = new NEIGHBOR_NAMES(bytes.Take(4 + 4 + 6 + 2).ToArray()).Neighbors;
            // The first neighbour, read in full, is kept and the half-read second is dropped
            // without an exception.
            Assert.Equal("Syobon", Assert.Single(got).DisplayName);
        }

        [Fact]
        public void SERVERSTATS_RoundTrips()
        {
            // 70000 exceeds 65535, so TotalOnline must be carried in more than two bytes.
            var got = new SERVERSTATS(new SERVERSTATS { TotalOnline = 70000, TotalNearMe = 3 }.toBytes());
            Assert.Equal(70000, got.TotalOnline);
            Assert.Equal(3, got.TotalNearMe);
        }
    }
}
