// Plain stand-in for Microsoft.Web.WebView2 (a browser engine, which these machines lack): its
// calls succeed, the HTML it is handed is kept in Html and shown as text; no script runs, so no
// web message is ever raised.
using System.ComponentModel;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox _view = new() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, BackColor = Color.White };
        private Uri? _source;

        public WebView2()
        {
            Controls.Add(_view);
        }

        public CoreWebView2? CoreWebView2 { get; private set; }

        /// <summary>The last HTML handed to NavigateToString.</summary>
        public string Html { get; private set; } = string.Empty;

        public bool AllowExternalDrop { get; set; }
        public object? CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; } = Color.White;
        public double ZoomFactor { get; set; } = 1;

        public Uri? Source
        {
            get => _source;
            set
            {
                _source = value;
                Html = string.Empty;
                _view.Text = string.Empty;
            }
        }

        public Task EnsureCoreWebView2Async()
        {
            CoreWebView2 ??= new CoreWebView2();
            return Task.FromResult(0);
        }

        public void NavigateToString(string htmlContent)
        {
            Html = htmlContent;
            _view.Text = htmlContent;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        internal CoreWebView2()
        {
        }

        /// <summary>Raised by a page's script; no script runs in this stand-in.</summary>
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs>? WebMessageReceived;
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string _message = string.Empty;

        public string TryGetWebMessageAsString() => _message;
    }
}
