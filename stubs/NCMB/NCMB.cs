// Stand-in for the NCMB (NIFTY Cloud mobile backend) client: a small store in one JSON file under persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace NCMB
{
    public delegate void NCMBCallback(NCMBException error);
    public delegate void NCMBCountCallback(int count, NCMBException error);

    public class NCMBException : Exception
    {
        public NCMBException(string message) : base(message) { }
    }

    public class NCMBSettings : MonoBehaviour { }

    // class name -> objectId -> field -> value
    static class NCMBStore
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "ncmb.json");

        public static Dictionary<string, Dictionary<string, Dictionary<string, JsonElement>>> Load()
        {
            return File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, Dictionary<string, JsonElement>>>>(File.ReadAllText(FilePath))
                : new Dictionary<string, Dictionary<string, Dictionary<string, JsonElement>>>();
        }

        public static void Save(Dictionary<string, Dictionary<string, Dictionary<string, JsonElement>>> data)
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(data));
        }
    }

    public class NCMBObject
    {
        readonly string className;
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public string ObjectId { get; set; }

        public NCMBObject(string className) { this.className = className; }

        public object this[string key]
        {
            set { fields[key] = value; }
        }

        public void SaveAsync() { SaveAsync(null); }

        // Inserts when ObjectId is empty, otherwise updates the stored object with that ObjectId.
        public void SaveAsync(NCMBCallback callback)
        {
            // Runs at once and calls back before returning, where the NCMB SDK saves over the
            // network and calls back later.
            var data = NCMBStore.Load();
            if (!data.TryGetValue(className, out var objects)) data[className] = objects = new Dictionary<string, Dictionary<string, JsonElement>>();
            if (string.IsNullOrEmpty(ObjectId))
            {
                ObjectId = Guid.NewGuid().ToString("N").Substring(0, 16);
                objects[ObjectId] = new Dictionary<string, JsonElement>();
            }
            NCMBException error = null;
            if (objects.TryGetValue(ObjectId, out var stored))
            {
                foreach (var f in fields) stored[f.Key] = JsonSerializer.SerializeToElement(f.Value);
                NCMBStore.Save(data);
            }
            else
            {
                error = new NCMBException("No data available.");
            }
            if (callback != null) callback(error);
        }
    }

    public class NCMBQuery<T> where T : NCMBObject
    {
        readonly string className;
        readonly List<Func<Dictionary<string, JsonElement>, bool>> conditions = new List<Func<Dictionary<string, JsonElement>, bool>>();

        public NCMBQuery(string className) { this.className = className; }

        public NCMBQuery<T> WhereGreaterThan(string key, object value)
        {
            double limit = Convert.ToDouble(value);
            conditions.Add(o => o.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.GetDouble() > limit);
            return this;
        }

        public void CountAsync(NCMBCountCallback callback)
        {
            // Counts at once from the local file and never reports an error, unlike the SDK's
            // network query.
            NCMBStore.Load().TryGetValue(className, out var objects);
            int count = objects == null ? 0 : objects.Values.Count(o => conditions.All(c => c(o)));
            callback(count, null);
        }
    }
}
