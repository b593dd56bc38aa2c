// Plain stand-in for the device's app storage (Xamarin.Essentials keeps its values there): a JSON file in the app's data folder.
using System;
using System.IO;
using System.Text.Json.Nodes;

namespace Xamarin.Essentials
{
    /// <summary>
    /// A JSON object kept in a file under the app's data folder: env <c>TIMEMANAGER_DATA_DIR</c>,
    /// else <c>~/.local/share/timemanager</c>. Reloaded when that folder changes.
    /// </summary>
    internal sealed class JsonFileStore
    {
        readonly string _fileName;
        string _path;
        JsonObject _values;

        public JsonFileStore(string fileName)
        {
            _fileName = fileName;
        }

        public static string DataFolder =>
            Environment.GetEnvironmentVariable("TIMEMANAGER_DATA_DIR") is string dir && dir.Length > 0
                ? dir
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "timemanager");

        public JsonNode Get(string key)
        {
            lock (this)
                return Load()[key]?.DeepClone();
        }

        public bool ContainsKey(string key)
        {
            lock (this)
                return Load().ContainsKey(key);
        }

        public void Set(string key, JsonNode value)
        {
            lock (this)
            {
                Load()[key] = value;
                Save();
            }
        }

        public bool Remove(string key)
        {
            lock (this)
            {
                if (!Load().Remove(key))
                    return false;
                Save();
                return true;
            }
        }

        public void Clear()
        {
            lock (this)
            {
                Load().Clear();
                Save();
            }
        }

        JsonObject Load()
        {
            var path = Path.Combine(DataFolder, _fileName);
            if (_values == null || path != _path)
            {
                _path = path;
                _values = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) as JsonObject ?? new JsonObject() : new JsonObject();
            }

            return _values;
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            // Written aside and moved over the file, so a reader (or a start after the app was killed)
            // never sees a half-written file.
            File.WriteAllText(_path + ".new", _values.ToJsonString());
            File.Move(_path + ".new", _path, true);
        }
    }
}
