/*
 * Shows log messages in a read-only, non-wrapping rich text box. LogError, LogWarning and
 * LogInformation all add the same timestamped line through BuildLog, so they look alike in the
 * box.
 */
namespace DranoNiaCommon.ControlEx
{
    public class FenratraLogBox : RichTextBox
    {
        public FenratraLogBox()
        {
            this.ReadOnly = true;
            this.WordWrap = false;
        }

        public void LogEmptyLine() { this.AppendText(Environment.NewLine); }

        public void LogError(string message)
        {
            var str = BuildLog(message);
            this.AppendText(str);
        }

        public void LogWarning(string message)
        {
            var str = BuildLog(message);
            this.AppendText(str);
        }

        public void LogInformation(string message)
        {
            var str = BuildLog(message);
            this.AppendText(str);
        }

        private string BuildLog(string message)
        {
            // The line is the local time to the second, a space, the message and a line break, so
            // each call fills its own line.
            return $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")} {message}{Environment.NewLine}";
        }
    }
}
