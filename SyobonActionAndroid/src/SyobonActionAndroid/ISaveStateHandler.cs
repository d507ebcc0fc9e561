/*
 * Declares saving and loading of a GameState under an integer id.
 */
using SyobonSource;

namespace SyobonAction
{
    public interface ISaveStateHandler
    {
        void SaveGameState(int id, GameState state);
        GameState LoadGameState(int id);
    }
}
