/*
 * Lists installed printers and sends files to a named printer through the Windows shell.
 * GetPhysicalPrinters filters the installed names by keyword. PrintFile starts the file's
 * "printto" verb with the printer name as its argument, in a hidden window, and maps the outcome
 * to true or false.
 */
using System.Diagnostics;
using System.Drawing.Printing;
using System.Management;

namespace DranoNiaCommon.Utils
{
    public static class PrintUtils
    {
        /// <summary>
        /// 获取所有的打印机名字
        /// </summary>
        /// <returns>打印机名字列表</returns>
        public static List<string> GetAllPrinters()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().ToList();
        }

        public static List<string> GetPhysicalPrinters()
        {
            // Names containing PDF, Fax, OneNote or Microsoft XPS, in any case, are dropped. For
            // example, "Microsoft Print to PDF" is removed while "HP LaserJet" is kept.
            return GetAllPrinters().Where(p => !p.Contains("PDF", StringComparison.OrdinalIgnoreCase)
                                               && !p.Contains("Fax", StringComparison.OrdinalIgnoreCase)
                                               && !p.Contains("OneNote", StringComparison.OrdinalIgnoreCase)
                                               && !p.Contains("Microsoft XPS", StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public static string GetDefaultPrinterName()
        {
            // A new PrinterSettings starts on the system default printer, so its PrinterName is
            // the default printer's name.
            var printerSettings = new PrinterSettings();
            return printerSettings.PrinterName;
        }

        /// <summary>
        /// 静默打印文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="printerName"></param>
        /// <returns></returns>
        public static bool PrintFile(string filePath, string printerName)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }

            if (string.IsNullOrEmpty(printerName))
            {
                return false;
            }

            // UseShellExecute must be true for a Verb to take effect. The application associated
            // with the file's type has to offer "printto"; otherwise Process.Start throws, and the
            // catch below returns false.
            var printProcessInfo = new ProcessStartInfo
            {
                FileName = filePath,
                Verb = "printto",
                Arguments = $"\"{printerName}\"",
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                UseShellExecute = true
            };

            try
            {
                using (var printProcess = Process.Start(printProcessInfo))
                {
                    // Process.Start can return null when the shell hands the file to an
                    // application that is already running; that case is reported as failure.
                    if (printProcess == null)
                    {
                        return false;
                    }
                    // A handler still running after ten seconds has taken the job.
                    return !printProcess.WaitForExit(10000) || printProcess.ExitCode == 0;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
