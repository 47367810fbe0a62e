/*
 * Sends text written through a TextWriter into a WinForms text box, appending each string and then
 * scrolling to the caret. A call from another thread is passed to the box's parent with a
 * synchronous Invoke, which runs the same method again on the UI thread, so the caller waits until
 * the text is in the box.
 */
#nullable enable
using System.Windows.Forms;

namespace DranoNiaCommon.ControlEx
{
    public class FenratraLogBoxWriter : TextWriter
    {
        readonly TextBoxBase _textBox;
        public FenratraLogBoxWriter(TextBoxBase richTextBox)
        {
            _textBox = richTextBox;
        }
        public override void Write(string? value)
        {
            if (_textBox.Parent.InvokeRequired)
            {
                Action<string?> action = new(Write);
                _textBox.Parent.Invoke(action, value);
            }
            else
            {
                _textBox.AppendText(value);
                _textBox.ScrollToCaret();
            }
        }
        /// <summary>
        /// Console.WriteLine() and the number overloads arrive here one character at a time.
        /// </summary>
        public override void Write(char value)
        {
            Write(value.ToString());
        }
        public override void WriteLine(string? value)
        {
            if (_textBox.Parent.InvokeRequired)
            {
                Action<string?> action = new(WriteLine);
                _textBox.Parent.Invoke(action, value);
            }
            else
            {
                _textBox.AppendText(value);
                _textBox.AppendText(Environment.NewLine);
                _textBox.ScrollToCaret();
            }

        }


        /// <summary>
        /// Only reports an encoding; text goes into the control as strings and is never turned into
        /// bytes.
        /// </summary>
        public override System.Text.Encoding Encoding => System.Text.Encoding.UTF8;
    }
}
