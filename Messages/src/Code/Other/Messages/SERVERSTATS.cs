/*
 * Holds server-wide player counts as fixed-width ints with no version header. toBytes writes
 * TotalOnline, TotalNearMe and FriendsNearMe as three 4-byte values. The byte-array constructor
 * reads back only the first two, from bytes 0 to 7.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyobonAction_Online.Messages
{
    public class SERVERSTATS
    {
        public int TotalOnline { get; set; }
        public int TotalNearMe { get; set; }
        public int FriendsNearMe { get; set; }
        public List<int> Friends { get; set; }

        public SERVERSTATS(byte[] message)
        {
            TotalOnline = BitConverter.ToInt32(new[] { message[0], message[1], message[2], message[3] }, 0);
            TotalNearMe = BitConverter.ToInt32(new[] { message[4], message[5], message[6], message[7] }, 0);
            // FriendsNearMe is not read from the message, so it starts at zero. Friends starts
            // empty and has no byte form.
            FriendsNearMe = 0;
            Friends = new List<int>();
        }

        public SERVERSTATS()
        {

        }

        public byte[] toBytes()
        {
            List<byte> bytes = new List<byte>();
            byte[] TotalOnlineBytes = BitConverter.GetBytes(TotalOnline);
            bytes.AddRange(TotalOnlineBytes);
            byte[] TotalNearMeBytes = BitConverter.GetBytes(TotalNearMe);
            bytes.AddRange(TotalNearMeBytes);
            byte[] FriendsNearMeBytes = BitConverter.GetBytes(FriendsNearMe);
            bytes.AddRange(FriendsNearMeBytes);
            return bytes.ToArray();
        }
    }
}
