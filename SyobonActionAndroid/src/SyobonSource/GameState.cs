namespace SyobonSource
{
    // What a save slot keeps: the stage the player is on.
    public class GameState
    {
        /// <summary>
        /// The three bytes sent as IAMHERE's sta, stb and stc.
        /// </summary>
        public byte sta;
        public byte stb;
        public byte stc;
    }
}
