// Stand-in for a browser engine (mono-webkit.dll), not a renderer: Mono's WebBrowser control loads it
// when MONO_BROWSER_ENGINE=webkit. It fetches each page and shows it as plain text without its tags.
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
	public class WebBrowser : IWebBrowser, INavigation
	{
		private TextBox view = new TextBox();
		private List<string> history = new List<string>();
		private int current = -1;

		public bool Load(IntPtr handle, int width, int height)
		{
			view.Multiline = true;
			view.ReadOnly = true;
			view.Dock = DockStyle.Fill;
			Control.FromHandle(handle).Controls.Add(view);
			return true;
		}

		public void Go(string url)
		{
			if (!url.Contains("://"))
				url = "http://" + url;
			history.RemoveRange(current + 1, history.Count - current - 1);
			history.Add(new Uri(url).AbsoluteUri);
			Show(history.Count - 1);
		}

		public bool Back()
		{
			return CanGoBack && Show(current - 1);
		}

		public bool Forward()
		{
			return CanGoForward && Show(current + 1);
		}

		public bool CanGoBack
		{
			get { return current > 0; }
		}

		public bool CanGoForward
		{
			get { return current < history.Count - 1; }
		}

		private bool Show(int index)
		{
			current = index;
			string url = history[index];
			if (LoadStarted != null) LoadStarted(this, new LoadStartedEventArgs(url, ""));
			if (LoadCommited != null) LoadCommited(this, new LoadCommitedEventArgs(url));
			try
			{
				WebClient client = new WebClient();
				client.Encoding = Encoding.UTF8;
				view.Text = Regex.Replace(client.DownloadString(url), "<[^>]*>", "");
			}
			catch (System.Exception e)
			{
				view.Text = e.Message;
			}
			if (LoadFinished != null) LoadFinished(this, new LoadFinishedEventArgs(url));
			return true;
		}

		public IDocument Document
		{
			get { return current < 0 ? null : (IDocument)new Page(history[current]).GetTransparentProxy(); }
		}

		// The document of the page shown: only its Url is read.
		private class Page : RealProxy
		{
			private string url;

			public Page(string url) : base(typeof(IDocument))
			{
				this.url = url;
			}

			public override IMessage Invoke(IMessage message)
			{
				IMethodCallMessage call = (IMethodCallMessage)message;
				if (call.MethodName == "get_Url")
					return new ReturnMessage(url, null, 0, null, call);
				return new ReturnMessage(new NotSupportedException(call.MethodName), call);
			}
		}

		public INavigation Navigation { get { return this; } }
		public bool Initialized { get { return true; } }
		public IWindow Window { get { return null; } }
		public bool Offline { get { return false; } set { } }
		public int HistoryCount { get { return history.Count; } }
		public void Activate() { }
		public void Deactivate() { }
		public void ExecuteScript(string script) { }
		public void FocusIn(FocusOption focus) { }
		public void FocusOut() { }
		public void Render(byte[] data) { }
		public void Render(string html) { }
		public void Render(string html, string uri, string contentType) { }
		public void Resize(int width, int height) { }
		public void Shutdown() { }
		/// <summary>
		/// Go by index, Home, Reload, Reload with an option and Stop have empty bodies in this
		/// stub, where a real engine would move through its history, open the home page, reload the
		/// page or stop loading.
		/// </summary>
		public void Go(int index) { }
		public void Go(int index, bool relative) { }
		public void Go(string url, LoadFlags flags) { }
		public void Home() { }
		public void Reload() { }
		public void Reload(ReloadOption option) { }
		public void Stop() { }

		public event LoadStartedEventHandler LoadStarted;
		public event LoadCommitedEventHandler LoadCommited;
		public event LoadFinishedEventHandler LoadFinished;
		public event AlertEventHandler Alert;
		public event ContextMenuEventHandler ContextMenuShown;
		public event CreateNewWindowEventHandler CreateNewWindow;
		public event EventHandler Focus;
		public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
		public event NavigationRequestedEventHandler NavigationRequested;
		public event ProgressChangedEventHandler ProgressChanged;
		public event SecurityChangedEventHandler SecurityChanged;
		public event StatusChangedEventHandler StatusChanged;
	}
}
