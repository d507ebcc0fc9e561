/*
 * Stores each GameState as a JSON string in the app's default shared preferences under the key
 * "GameState-" plus its id. The preferences and editor are static, so every instance shares them.
 */
using System;
using System.Linq;
using System.Text;
using Android.Preferences;
using Newtonsoft.Json;
using SyobonSource;

namespace SyobonAction
{
    internal class Android_Extensions : ISaveStateHandler
    {
        static Android.Content.ISharedPreferences pm;
        static Android.Content.ISharedPreferencesEditor pmEdit;
        public Android_Extensions()
        {
            try
            {
                pm = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
                pmEdit = pm.Edit();
            }
            catch (Exception) { }
        }

        public void SaveGameState(int id, GameState state)
        {
            var gameState = JsonConvert.SerializeObject(state);
            var prefName = "GameState-" + id;
            pmEdit.PutString(prefName, gameState);
            // Apply updates the in-memory preferences at once and writes them to storage in the
            // background.
            pmEdit.Apply();
        }

        public GameState LoadGameState(int id)
        {
            try
            {

                var prefName = "GameState-" + id;
                if (pm.Contains(prefName))
                    return JsonConvert.DeserializeObject<GameState>(pm.GetString(prefName, ""));
            }
            catch (Exception) { }
            // A missing key or any exception while reading or deserializing gives a new GameState
            // instead.
            return new GameState();
        }
    }
}
