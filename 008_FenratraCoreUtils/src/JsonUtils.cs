/*
 * Wraps System.Text.Json for round trips through strings and files. Serialize and WriteJsonFile
 * use default options, while Deserialize and ReadJsonFile also accept trailing commas.
 * ReadJsonFile prints any read or parse failure to the console and returns the type's default
 * instead of throwing. WriteJsonFile lets its exceptions through.
 */
using System;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Fenratra.Core.Utils
{
    public static class JsonUtils
    {
        public static string Serialize<T>(T value)
        {
            return JsonSerializer.Serialize(value);
        }

        public static T? Deserialize<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { AllowTrailingCommas = true });
        }

        public static T? ReadJsonFile<T>(string jsonFilePath)
        {
            try
            {
                return Deserialize<T>(File.ReadAllText(jsonFilePath, Encoding.UTF8));
            }
            catch (Exception ex)
            {
                Console.WriteLine($"ReadJsonFile<{typeof(T).Name}> {jsonFilePath} error: {ex.Message}");
                return default(T);
            }
        }

        public static void WriteJsonFile<T>(T? dataObj, string jsonFilePath)
        {
            var jsonStr = Serialize(dataObj);
            File.WriteAllText(jsonFilePath, jsonStr, Encoding.UTF8);
        }
    }
}
