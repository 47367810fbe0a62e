/*
 * Request sent from the web page to the program: a command name plus string parameters, converted
 * to and from JSON through JsonUtils.
 */
using System.Collections.Generic;
using Fenratra.Core.Utils;

namespace Fenratra.Core.Models.CsJs;

/// <summary>
/// 网页（JS）发给程序（C#）的请求
/// </summary>
public class CsJsRequest
{
    public string Command { get; set; } = string.Empty;

    public List<string> Params { get; set; } = new();

    public static CsJsRequest FromJson(string json)
    {
        // Null JSON gives an empty request, and a missing or null Params becomes an empty list, so
        // Params is not null afterwards.
        var request = JsonUtils.Deserialize<CsJsRequest>(json) ?? new CsJsRequest();
        request.Params ??= new();
        return request;
    }

    public string ToJson()
    {
        return JsonUtils.Serialize(this);
    }
}
