/*
 * Carries a player's position and sprite state from client to server in a fixed 15-byte packet.
 * toBytes writes a 5-byte header (client version, server compatibility value, type byte) and then
 * the body. The byte-array constructor skips that header and reads the body from offset 5, so both
 * sides must keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyobonAction_Online.Messages
{
    // Z~~= Server -> Client
    // Z'~= Client -> Server

    public class IAMHERE
    {
        public const MessageTypeClient message = MessageTypeClient.IAMHERE;

        public byte sta;
        public byte stb;
        public byte stc;
        public short x;
        public short y;
        public byte imgX;
        public byte imgY;
        public bool mirror;
        public bool visible;
        public ushort clientVersion;

        public IAMHERE(byte[] message)
        {
            sta = message[5];
            stb = message[6];
            stc = message[7];
            // x and y go through BitConverter, so their byte order is that of the machine on each
            // end.
            x = BitConverter.ToInt16(new[] {message[8], message[9]}, 0);
            y = BitConverter.ToInt16(new[] {message[10], message[11]}, 0);
            imgX = message[12];
            imgY = message[13];
            // Byte 14 packs both flags, with mirror as the 2 bit and visible as the 1 bit. For
            // example, 3 decodes as mirrored and visible, and 2 as mirrored only.
            mirror = message[14]/2 == 1;
            visible = message[14]%2 == 1;
        }

        public IAMHERE()
        {

        }

        public byte[] toBytes()
        {
            List<byte> bytes = new List<byte>();
            byte[] clientVersionBytes = BitConverter.GetBytes(clientVersion);
            bytes.AddRange(clientVersionBytes);
            byte[] ServerVersionBytes = BitConverter.GetBytes(SAGLOBALS.ServerCompatibility);
            bytes.AddRange(ServerVersionBytes);
            bytes.Add((byte)MessageTypeClient.IAMHERE);
            bytes.Add(sta);
            bytes.Add(stb);
            bytes.Add(stc);
            byte[] xBytes = BitConverter.GetBytes(x);
            bytes.AddRange(xBytes);
            byte[] yBytes = BitConverter.GetBytes(y);
            bytes.AddRange(yBytes);
            bytes.Add(imgX);
            bytes.Add(imgY);
            bytes.Add((byte)((mirror ? 2 : 0) + (visible ? 1 : 0)));
            return bytes.ToArray();
        }
    }
}
