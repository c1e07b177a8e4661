/*
 * Shows a web page in a window: a WebBrowser fills the form, and Navigate passes each URL straight
 * to it.
 */
using System.Windows.Forms;

namespace CSMDown
{
	/// <summary>
	/// 処理中のページを表示するブラウザウィンドウ
	/// </summary>
	public class BrowserForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.WebBrowser m_webBrowser;

		public BrowserForm()
		{
			m_webBrowser = new System.Windows.Forms.WebBrowser();
			// Docking keeps the browser sized to the form's client area.
			m_webBrowser.Dock = DockStyle.Fill;
			this.Controls.Add(m_webBrowser);
		}

		public void Navigate(string url)
		{
			m_webBrowser.Navigate(url);
		}
	}
}
