namespace SyobonAction_Online.Messages
{
    public static class SAGLOBALS
    {
        /// <summary>
        /// As a const, this value is compiled into referencing assemblies, so changing it means
        /// rebuilding them.
        /// </summary>
        public const ushort ServerCompatibility = 0x01;
    }


    /// <summary>
    /// These values overlap MessageTypeServer's, so a type number only identifies a message
    /// together with its direction.
    /// </summary>
    public enum MessageTypeClient
    {
        // Z' = Client -> Server
        HELLO = 0,       // Z' Messages.HELLO.parse()                                         
        IAMHERE = 1,     // Z' Messages.IAMHERE.toBytes(Protocol.Egress) 
        HELLOAGAIN = 2,  // Z' Messages.HELLOAGAIN.parse()                                    
        IAMME = 3,       // Z' Messages.IAMME.toBytes(Protocol.Egress)
    }
    public enum MessageTypeServer
    {
        // Z~ = Server -> Client    
        WRONG_VERSION = 0, // Z~ Messages.WRONG_VERSION.toBytes(Protocol.Egress)       
        HOWDY = 1,         // Z~ Messages.HOWDY.toBytes(Protocol.Egress)
        GAMELOOP = 2,      // Z~ Messages.GAMELOOP.toBytes(Protocol.Egress)
        V2EXTRAS = 3,      // Z~ Messages.V2EXTRAS.toBytes(Protocol.Egress)
        WHOAREYOU = 4,     // Z~ Messages.WHOAREYOU.toBytes(Protocol.Egress)
        NEIGHBOR_NAMES = 5,// Z~ Messages.NEIGHBOR_NAMES.toBytes(Protocol.Egress)
    }
}
