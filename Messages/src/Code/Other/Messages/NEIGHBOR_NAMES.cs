/*
 * Lists nearby players, each with a colour and a display name, for the server to send to a client.
 * The body has no version header: a 4-byte count, then for each neighbor the r, g and b bytes, a
 * one-byte name length and the UTF-8 name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyobonAction_Online.Messages
{
    public class Neighbor
    {
        public byte r;
        public byte g;
        public byte b;
        public string DisplayName;
    }
    public class NEIGHBOR_NAMES
    {

        public List<Neighbor> Neighbors { get; set; }
        public NEIGHBOR_NAMES(byte[] message)
        {
            Neighbors = new List<Neighbor>();

            int count = BitConverter.ToInt32(new[] { message[0], message[1], message[2], message[3] }, 0);
            // Any read past the end of a short buffer is swallowed, so the list keeps the
            // neighbors parsed so far.
            try
            {
                int index = 4;
                for (int i = 0; i < count; i++)
                {
                    var name = message.Skip(index + 4).Take(message[index + 3]).ToArray();
                    Neighbors.Add(new Neighbor() { r = message[index + 0], g = message[index + 1], b = message[index + 2], DisplayName = Encoding.UTF8.GetString(name, 0, name.Length) });
                    // Each entry spans 4 bytes plus its name. An entry at index 4 with a 2-byte
                    // name moves the next entry to index 10.
                    index = index + 4 + name.Length;
                }
            }
            catch (Exception)
            {
            }
        }
        public NEIGHBOR_NAMES()
        {

        }

        public byte[] toBytes()
        {
            List<byte> bytes = new List<byte>();
            // The count comes from the list, so Neighbors must be set before this is called.
            byte[] lengthBytes = BitConverter.GetBytes(Neighbors.Count);
            bytes.AddRange(lengthBytes);
            foreach (Neighbor neighbor in Neighbors)
            {
                bytes.Add(neighbor.r);
                bytes.Add(neighbor.g);
                bytes.Add(neighbor.b);
                var DisplayNameTruncated = MessageUtils.Truncate(neighbor.DisplayName, 255);
                byte[] displayNameBytes = Encoding.UTF8.GetBytes(DisplayNameTruncated);
                bytes.Add((byte)displayNameBytes.Length);
                bytes.AddRange(displayNameBytes);
            }
            return bytes.ToArray();
        }
    }
}
