/*
 * Stores custom menu entries as a JSON array in one file next to the per-user app data folder.
 * Every operation reads the whole file, and each change rewrites it. Create appends one record and
 * Get returns all records. DeleteCustomItems removes records whose Name matches a given one,
 * ignoring case through CustomItemsNameComparer. CreateJsonFile leaves an empty file, which Get
 * and Create treat as an empty list.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace WinTray.Common.Code
{
    /// <summary>
    /// Equality and hashing both use ordinal ignore-case on Name, so "Tools" and "tools" count as
    /// the same entry.
    /// </summary>
    internal class CustomItemsNameComparer : IEqualityComparer<CustomItems>
    {
        public static bool Equals(CustomItems x, CustomItems y)
        {
            return string.Equals(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(CustomItems obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Name);
        }

        bool IEqualityComparer<CustomItems>.Equals(CustomItems? x, CustomItems? y)
        {
            return Equals(x!, y!);
        }
    }

    public sealed class JsonEx
    {
        // JSON file path
        private static string JsonPath
        {
            get
            {
                // The app data path is wrapped as if it were a file, so Directory is its parent
                // and the JSON file sits one level above that folder.
                var fileInfo = new FileInfo(Application.LocalUserAppDataPath);
                var dirInfo = fileInfo.Directory;
                return $@"{dirInfo}\WinTray.json";
            }
        }

        // Check if JSON file exists and create if not
        public static void CreateJsonFile()
        {
            if (!File.Exists(JsonPath))
            {
                using var fs = File.CreateText(JsonPath);
            }
        }

        // Create JSON file with record
        public static void Create<T>(object json)
        {
            var jsonData = File.ReadAllText(JsonPath);

            // An empty file deserializes to null, which becomes a new list before the record is
            // added.
            var jsonObj = JsonConvert.DeserializeObject<List<T>>(jsonData) ?? new List<T>();
            jsonObj.Add((T)json);

            jsonData = JsonConvert.SerializeObject(jsonObj);
            File.WriteAllText(JsonPath, jsonData);
        }

        // Get JSON Data from JSON File
        public static List<T> Get<T>()
        {
            if (File.Exists(JsonPath))
            {
                var jsonData = File.ReadAllText(JsonPath);

                return jsonData.Length == 0
                    ? new List<T>()
                    : JArray.Parse(jsonData).ToObject<List<T>>();
            }
            else
                return new List<T>();
        }

        // Delete data from json file
        public static void DeleteCustomItems(List<CustomItems> customItems)
        {
            var jsonData = File.ReadAllText(JsonPath);

            var remainingItems = JsonConvert.DeserializeObject<List<CustomItems>>(jsonData);
            // Except also drops repeated names among the records that remain, keeping the first of
            // each.
            remainingItems = remainingItems.Except(customItems, new CustomItemsNameComparer()).ToList();

            jsonData = JsonConvert.SerializeObject(remainingItems);
            File.WriteAllText(JsonPath, jsonData);
        }
    }
}
