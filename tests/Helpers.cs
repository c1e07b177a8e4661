/*
 * Shared test plumbing. FormTest gives each test a fresh temporary folder and points the form's
 * settings file into it; it opens the form, drives its controls by name, and pumps the Windows
 * message loop while a crawl runs. Dialogs answers modal windows from a timer, because the code
 * that shows them blocks until they close. TestSite is a small HTTP server on the loopback address
 * that serves registered bytes and records every request path. Tests run one at a time because
 * SETTING_XML is shared by all forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSMDown.Tests
{
	/// <summary>
	/// 一時フォルダの中でフォームを開き、テストの終わりに閉じる
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected readonly string m_temp;
		protected CSMDown m_form;

		protected FormTest()
		{
			m_temp = Path.Combine(Path.GetTempPath(), "csmdown-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_temp);
			// SETTING_XML is set before any form is built, so loads and saves stay inside this
			// test's folder.
			CSMDown.SETTING_XML = Path.Combine(m_temp, "CSMDownSetting.xml");
		}

		protected CSMDown Open()
		{
			m_form = new CSMDown();
			m_form.Show();
			// The form handles its load and show messages before the test reads any control.
			Application.DoEvents();
			return m_form;
		}

		protected T Get<T>(string name) where T : Control
		{
			// The search includes nested containers. An unknown name throws because the result
			// array is empty.
			return (T)m_form.Controls.Find(name, true)[0];
		}

		protected void Click(string name)
		{
			Get<Button>(name).PerformClick();
		}

		protected static void PumpUntil(Func<bool> done)
		{
			// After 60 seconds the wait gives up, so a hung crawl fails its test instead of
			// stalling the run. The 10 ms sleep keeps the loop from spinning.
			DateTime limit = DateTime.Now.AddSeconds(60);
			while (!done())
			{
				if (DateTime.Now > limit)
				{
					throw new TimeoutException();
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		protected void Start(string url, string downloadPath)
		{
			Get<TextBox>("URLTextBox").Text = url;
			Get<TextBox>("DownloadPathTextBox").Text = downloadPath;
			// The status box is cleared so that Finish cannot match the end message of an earlier
			// crawl.
			Get<TextBox>("statusTextBox").Text = "";
			Click("StartButton");
		}

		/// <summary>
		/// 状態欄が「終了しました。」で終わり、操作が戻るまで待つ
		/// </summary>
		protected string Finish()
		{
			PumpUntil(() => Get<TextBox>("statusTextBox").Text.EndsWith("終了しました。") && Get<Button>("StartButton").Enabled);
			return Get<TextBox>("statusTextBox").Text;
		}

		protected string Crawl(string url, string downloadPath)
		{
			Start(url, downloadPath);
			return Finish();
		}

		protected string NewFolder()
		{
			string path = Path.Combine(m_temp, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		protected string[] Saved(string folder)
		{
			// The result holds relative paths with forward slashes, sorted ordinally, so tests can
			// compare them with fixed arrays whatever the platform's separator or listing order.
			return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
				.Select(p => p.Substring(folder.Length + 1).Replace('\\', '/')).OrderBy(p => p, StringComparer.Ordinal).ToArray();
		}

		public virtual void Dispose()
		{
			if (m_form != null && !m_form.IsDisposed)
			{
				// 失敗したテストが処理中のまま終わっても、閉じられない旨の表示で止まらない
				using (Dialogs dialogs = new Dialogs().Press("OK"))
				{
					m_form.Close();
				}
				m_form.Dispose();
			}
			// Removes the settings file and every download folder along with the temporary folder.
			Directory.Delete(m_temp, true);
		}
	}

	/// <summary>
	/// 次に開くモーダルウィンドウのボタンを押す。文言を Messages に残す
	/// </summary>
	public sealed class Dialogs : IDisposable
	{
		public readonly List<string> Messages = new List<string>();
		private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
		private readonly Queue<Tuple<string, Action<Form>>> m_answers = new Queue<Tuple<string, Action<Form>>>();
		private Form m_answered;

		public Dialogs()
		{
			// The Forms timer ticks on the UI thread, and that thread keeps pumping messages
			// inside a modal loop, so ticks still arrive while a dialog blocks its caller.
			m_timer.Interval = 50;
			m_timer.Tick += Answer;
		}

		/// <summary>
		/// button: 押すボタンの文字 (OK, Yes, No, Cancel, Save, Open)。fill: 押す前にウィンドウへ入力する。続けて呼ぶと次のウィンドウに答える
		/// </summary>
		public Dialogs Press(string button, Action<Form> fill = null)
		{
			// Answers are queued; each call answers the next modal window that appears, in order.
			m_answers.Enqueue(Tuple.Create(button, fill));
			m_timer.Start();
			return this;
		}

		private void Answer(object sender, EventArgs e)
		{
			// The list is copied so that the open-forms collection may change during the loop.
			foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
			{
				// m_answered keeps a window from being answered a second time while its posted
				// click is still pending.
				if (!dialog.Modal || !dialog.Visible || dialog == m_answered)
				{
					continue;
				}
				m_answered = dialog;
				Tuple<string, Action<Form>> answer = m_answers.Dequeue();
				if (m_answers.Count == 0)
				{
					m_timer.Stop();
				}
				// For a message box, the private msgbox_text field holds the text, if the dialog
				// type has that field; otherwise the window title is recorded, as for file
				// dialogs.
				FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				Messages.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
				if (answer.Item2 != null)
				{
					answer.Item2(dialog);
				}
				// Button texts are compared without the & mnemonic marker, so "&Yes" matches
				// "Yes". The click is posted, so this tick returns before the modal loop ends.
				Button button = dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer.Item1);
				dialog.BeginInvoke((MethodInvoker)delegate { button.PerformClick(); });
				return;
			}
		}

		/// <summary>
		/// ファイルダイアログのファイル名欄に書く
		/// </summary>
		public static Action<Form> FileName(string path)
		{
			// The file name box is found by its proposed text setting.xml, so this works only for
			// dialogs that open with that name.
			return dialog => dialog.Controls.OfType<ComboBox>().First(c => c.Text == "setting.xml").Text = path;
		}

		public void Dispose()
		{
			m_timer.Dispose();
		}
	}

	/// <summary>
	/// 127.0.0.1 の空きポートで決まったページと画像を返すテスト用サーバ
	/// </summary>
	public sealed class TestSite : IDisposable
	{
		public readonly string Root;
		public readonly List<string> Requested = new List<string>();
		private readonly HttpListener m_listener = new HttpListener();
		private readonly Dictionary<string, Tuple<string, byte[], int>> m_files = new Dictionary<string, Tuple<string, byte[], int>>();

		public TestSite()
		{
			// Port 0 lets the system choose a free port, which is read and then released for
			// HttpListener to use.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Root = "http://127.0.0.1:" + port + "/";
			m_listener.Prefixes.Add(Root);
			m_listener.Start();
			Thread thread = new Thread(Serve);
			// As a background thread, the server never keeps the test process alive.
			thread.IsBackground = true;
			thread.Start();
		}

		public void Add(string path, string contentType, byte[] body, int delayMilliseconds = 0)
		{
			lock (m_files)
			{
				// Keys carry a leading slash to match Url.AbsolutePath. Adding the same path again
				// replaces the earlier entry.
				m_files["/" + path] = Tuple.Create(contentType, body, delayMilliseconds);
			}
		}

		public void Page(string path, string html)
		{
			Add(path, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html));
		}

		public void Image(string path, int width, int height)
		{
			Add(path, "image/png", Png(width, height));
		}

		public static byte[] Png(int width, int height)
		{
			using (Bitmap bitmap = new Bitmap(width, height))
			using (MemoryStream stream = new MemoryStream())
			{
				// The pixels stay blank; only the width and height change between tests.
				bitmap.Save(stream, ImageFormat.Png);
				return stream.ToArray();
			}
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = m_listener.GetContext();
				}
				catch (Exception)
				{
					// GetContext throws once Dispose closes the listener, which ends the loop and
					// the thread.
					return;
				}
				string path = context.Request.Url.AbsolutePath;
				Tuple<string, byte[], int> file;
				lock (m_files)
				{
					// Every request is logged, including unknown paths, which are answered with
					// 404.
					Requested.Add(path);
					m_files.TryGetValue(path, out file);
				}
				if (file == null)
				{
					context.Response.StatusCode = 404;
				}
				else
				{
					// Requests are served one at a time on this thread, so the delay also holds
					// back any request that arrives meanwhile.
					Thread.Sleep(file.Item3);
					context.Response.ContentType = file.Item1;
					context.Response.OutputStream.Write(file.Item2, 0, file.Item2.Length);
				}
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			m_listener.Close();
		}
	}
}
