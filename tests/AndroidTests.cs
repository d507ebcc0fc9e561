using SyobonAction;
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
            Assert.Equal(0, saves.LoadGameState(901).sta);

            saves.SaveGameState(902, new GameState { sta = 4, stb = 1, stc = 2 });
            GameState got = new Android_Extensions().LoadGameState(902);
            Assert.Equal((4, 1, 2), (got.sta, got.stb, got.stc));
        }
    }
}
