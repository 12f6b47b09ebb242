// Stand-in for JsonFx (JsonFx.Json.JsonReader): hands on to System.Text.Json, public fields included.
using System.Text.Json;

namespace JsonFx.Json
{
    public static class JsonReader
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T Deserialize<T>(string value) => JsonSerializer.Deserialize<T>(value, options);
    }
}
