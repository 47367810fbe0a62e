/*
 * Runs a zipped script package against a CSharpScriptExecuteInstance. The package is unpacked into
 * a temp folder named by the instance's BatchId. If BlockInfos.json holds data, its entries are
 * loaded into the instance and a row is filled by position. If Main.cs exists, it is run as a
 * Roslyn script with the instance as globals, so script code can call its members directly.
 * Exceptions are printed to the console and are not passed to the caller.
 */
using System.IO.Compression;
using System.Text;
using System.Text.Json;

using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;

namespace PictureOcrCore.Tools;

public class CSharpScriptExecuter
{
    public static async Task ExecuteAsync(CSharpScriptExecuteInstance instance)
    {
        await ExecuteScriptAsync(instance);
    }

    private static async Task ExecuteScriptAsync(CSharpScriptExecuteInstance instance)
    {
        string tempPath = Path.Combine(Path.GetTempPath(), instance.BatchId.ToString());

        try
        {
            // Extraction is skipped when the folder already exists, so later runs with the same
            // BatchId reuse the first run's unpacked files.
            if (!Directory.Exists(tempPath))
            {
                ZipFile.ExtractToDirectory(instance.ScriptFile, tempPath);
            }


            var csFile = Path.Combine(tempPath, "Main.cs");

            var blockInfoFile = Path.Combine(tempPath, "BlockInfos.json");
            if (File.Exists(blockInfoFile))
            {
                string blockInfoRawData = File.ReadAllText(blockInfoFile, Encoding.UTF8);
                if (!string.IsNullOrEmpty(blockInfoRawData))
                {
                    // Trailing commas are allowed; property names follow the serializer's default
                    // case-sensitive matching.
                    var blockInfos = JsonSerializer.Deserialize<List<BlockInfo>>(blockInfoRawData, new JsonSerializerOptions() { AllowTrailingCommas = true });
                    instance.BlockInfos = blockInfos;
                    instance.GetValueFormLocationInfos();
                }
            }

            if (File.Exists(csFile))
            {
                // These references and imports let Main.cs use types from the app, the OCR
                // library, DataTable and Drawing without its own using directives.
                var options = ScriptOptions.Default
                    .AddReferences(typeof(CSharpScriptExecuter).Assembly, typeof(Console).Assembly, typeof(PaddleOCRSharp.TextBlock).Assembly, typeof(Fenratra.Core.Utils.StringUtils).Assembly, typeof(System.Data.DataTable).Assembly, typeof(System.Drawing.Image).Assembly)
                    .AddImports("System", "System.Data", "System.Text", "System.Drawing", "System.Linq", "System.IO", "System.Collections.Generic",
                        "Fenratra.Core.Utils", "PaddleOCRSharp", "PictureOcrCore.Tools");

                // A one-line script starts the state with the instance as globals;
                // ContinueWithAsync then runs Main.cs on that state, so its code sees the
                // instance's members as top-level names.
                var scriptState = await CSharpScript.RunAsync(@"Console.WriteLine(""\r\n\t脚本开始执行..."");", options, instance);

                var scriptData = File.ReadAllText(csFile, Encoding.UTF8);

                await scriptState.ContinueWithAsync(scriptData, options);
                Console.WriteLine("\t脚本执行结束。");
            }

            Console.Write( $"\t{Path.GetFileNameWithoutExtension(instance.ScriptFile)}结束");
        }
        catch (Exception ex)
        {
            // Errors from unzipping, JSON parsing or the script all end here; the method still
            // completes normally.
            Console.WriteLine();
            Console.WriteLine(ex.Message);
            Console.WriteLine(ex.StackTrace);
        }
    }
}
