// Stand-in for the Xamarin.Android API that Android_Extensions calls: the application context and its
// default shared preferences, kept in memory. No Android workload or device exists here.
using System.Collections.Generic;

namespace Android.Content
{
    public class Context
    {
    }

    public interface ISharedPreferences
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }
}

namespace Android.App
{
    public class Application
    {
        public static Android.Content.Context Context { get; } = new Android.Content.Context();
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        static readonly SharedPreferences preferences = new SharedPreferences();

        /// <summary>
        /// The context is ignored and every call returns the same in-memory store, which is lost
        /// when the process ends; Android keeps default shared preferences in a file of the
        /// application's package that persists across runs.
        /// </summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return preferences;
        }

        class SharedPreferences : ISharedPreferences
        {
            readonly Dictionary<string, string> values = new Dictionary<string, string>();

            public bool Contains(string key)
            {
                lock (values)
                    return values.ContainsKey(key);
            }

            public string GetString(string key, string defValue)
            {
                lock (values)
                    return values.TryGetValue(key, out var value) ? value : defValue;
            }

            public ISharedPreferencesEditor Edit()
            {
                return new Editor(values);
            }
        }

        // Changes are seen by the preferences only after Apply, as on Android.
        class Editor : ISharedPreferencesEditor
        {
            readonly Dictionary<string, string> values;
            readonly Dictionary<string, string> pending = new Dictionary<string, string>();

            public Editor(Dictionary<string, string> values)
            {
                this.values = values;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                pending[key] = value;
                return this;
            }

            public void Apply()
            {
                lock (values)
                    foreach (var change in pending)
                        values[change.Key] = change.Value;
                pending.Clear();
            }
        }
    }
}
