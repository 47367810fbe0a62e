/*
 * Deep-copies an object by serializing it to JSON with System.Text.Json and reading it back, so
 * only what that serializer round-trips is copied; a null input comes back as null.
 */
using System.Text.Json;

namespace Fenratra.Core.Utils;

public static class DtoUtils
{
    public static T DeepCopy<T>(T val) 
        where T : class
    {
        var json = JsonSerializer.Serialize(val);
        var newVal = JsonSerializer.Deserialize<T>(json);

        return newVal;
    }
}
