/*
 * Holds one user-defined menu entry as stored in the JSON file, with lowercase property names
 * mapped by attributes.
 */
using Newtonsoft.Json;

namespace WinTray.Common.Code
{
    public class CustomItems
    {
        [JsonProperty("name")] public string? Name { get; set; }

        [JsonProperty("display")] public string? Display { get; set; }

        [JsonProperty("path")] public string? Path { get; set; }

        [JsonProperty("created")] public string? Created { get; set; }
    }
}
