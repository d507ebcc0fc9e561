/*
 * Sends a player's name and id from client to server. toBytes writes the same 5-byte header as
 * IAMHERE, then each string as a one-byte length followed by its UTF-8 bytes. The byte-array
 * constructor drops the header and reads the two length-prefixed strings back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyobonAction_Online.Messages
{
    public class IAMME
    {
        public const MessageTypeClient message = MessageTypeClient.IAMME;

        public ushort clientVersion;

        public string Name { get; set; }
        public string Id { get; set; }
        public IAMME(byte[] message)
        {
            message = message.Skip(5).ToArray();
            var name = message.Skip(1).Take(message.First()).ToArray();
            Name = Encoding.UTF8.GetString(name, 0, name.Length);
            // The id's length byte sits right after the name. For the name "Bob" the body starts
            // 3,B,o,b, then comes the id length at index 4 and the id from index 5.
            var id = message.Skip(2 + message.First()).Take(message.Skip(1 + message.First()).First()).ToArray();
            Id = Encoding.UTF8.GetString(id, 0, id.Length);
        }

        public IAMME()
        {

        }

        public byte[] toBytes()
        {

            List<byte> bytes = new List<byte>();
            byte[] clientVersionBytes = BitConverter.GetBytes(clientVersion);
            bytes.AddRange(clientVersionBytes);
            byte[] ServerVersionBytes = BitConverter.GetBytes(SAGLOBALS.ServerCompatibility);
            bytes.AddRange(ServerVersionBytes);
            bytes.Add((byte)MessageTypeClient.IAMME);
            var NameTruncated = MessageUtils.Truncate(Name, 255);
            var IdTruncated = MessageUtils.Truncate(Id, 255);
            byte[] nameBytes = Encoding.UTF8.GetBytes(NameTruncated);
            byte[] idBytes = Encoding.UTF8.GetBytes(IdTruncated);
            bytes.Add((byte)nameBytes.Length);
            bytes.AddRange(nameBytes);
            bytes.Add((byte)idBytes.Length);
            bytes.AddRange(idBytes);
            return bytes.ToArray();
        }
    }
}
