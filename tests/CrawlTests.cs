/*
 * End-to-end crawl tests. Each test registers pages and PNG images on a local TestSite, sets the
 * form's controls by name, presses Start, and pumps the message loop until the status box shows
 * the end message. It then compares the files written under a fresh folder. Most tests first
 * untick the link-only option, because with it ticked the images on the start page itself are not
 * saved. The site is created for each test instance and is stopped before the base class closes
 * the form and deletes the temporary folder.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CSMDown.Tests
{
	public class CrawlTests : FormTest
	{
		/// <summary>
		/// xUnit builds a new class instance for each fact, so each test gets its own server, and
		/// pages registered by one test never reach another.
		/// </summary>
		private readonly TestSite m_site = new TestSite();

		/// <summary>
		/// The listener is closed first, then the base disposal closes any form still crawling and
		/// removes the temporary folder.
		/// </summary>
		public override void Dispose()
		{
			m_site.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// With link-only unticked, images on the start page are fetched too. With it ticked, only
		/// images on pages reached through followed links are saved, as
		/// OnlyLinkSkipsTheStartPageAndLevelZeroGoesNoDeeper shows.
		/// </summary>
		private void OpenDownloadingAll()
		{
			Open();
			Get<CheckBox>("onlyLinkCheckBox").Checked = false;
		}

		/// <summary>
		/// 見ながらDL で三枚の画像のページを読み始め、一枚目が保存されるまで待つ
		/// </summary>
		private string StartWatching(string seconds)
		{
			OpenDownloadingAll();
			// The wait between downloads keeps the crawl running after the first image, so the
			// caller can click buttons mid-page. The interrupt confirmation is turned off, so the
			// interrupt button acts at once.
			Get<CheckBox>("DLWaitCheckBox").Checked = true;
			Get<TextBox>("DLIntervalTextBox").Text = seconds;
			Get<CheckBox>("InterruptCheck").Checked = false;
			m_site.Page("index.html", "<img src='a.png'><img src='b.png'><img src='c.png'>");
			m_site.Image("a.png", 400, 300);
			m_site.Image("b.png", 400, 300);
			m_site.Image("c.png", 400, 300);
			string folder = NewFolder();
			Start(m_site.Root + "index.html", folder);
			// Returning only once a.png is on disk proves the crawl has started and is inside the
			// page's image list.
			PumpUntil(() => File.Exists(Path.Combine(folder, "a.png")));
			return folder;
		}

		[Fact]
		public void StartSavesTheLargeImagesOfBothLevelsAndDeletesTheSmallOne()
		{
			// The start page links to a second-level page and holds one 400x300 and one 50x50
			// image; with level 1 both index.html and sub/page2.html are visited.
			m_site.Page("index.html", "<a href='/sub/page2.html'>2</a><img src='big1.png'><img src='small.png'>");
			m_site.Page("sub/page2.html", "<img src='/sub/big2.png'>");
			m_site.Image("big1.png", 400, 300);
			m_site.Image("small.png", 50, 50);
			m_site.Image("sub/big2.png", 400, 300);
			OpenDownloadingAll();
			Get<TextBox>("recursiveLevelTextBox").Text = "1";
			string folder = NewFolder();

			string status = Crawl(m_site.Root + "index.html", folder);

			// big2.png lands at the top of the folder, not under sub/, because the default
			// placement puts images directly in the download folder. small.png is gone because it
			// was deleted for being below the minimum size.
			Assert.Equal(new[] { "big1.png", "big2.png" }, Saved(folder));
			Assert.Contains("サイズが小さいので削除します。", status);
			// The expected 5 equals the two pages plus the three images, small.png included, since
			// it has to be downloaded before its size is known.
			Assert.Equal("5", Get<Label>("accessedURLCount").Text);
			Assert.Equal(m_site.Root + "index.html", Get<StatusStrip>("statusStrip").Items[0].Text);
			Assert.NotNull(Get<PictureBox>("previewPicture").Image);
			// Starting a crawl writes the settings file; the refused starts in
			// EmptyFieldsAreRefusedAndAMissingFolderIsOfferedForCreation leave none.
			Assert.True(File.Exists(CSMDown.SETTING_XML));
		}

		[Fact]
		public void OnlyLinkSkipsTheStartPageAndLevelZeroGoesNoDeeper()
		{
			// The same site is crawled twice: first with the link-only default at level 1, then
			// with link-only off at level 0.
			m_site.Page("index.html", "<a href='page2.html'>2</a><img src='big1.png'>");
			m_site.Page("page2.html", "<img src='big2.png'>");
			m_site.Image("big1.png", 400, 300);
			m_site.Image("big2.png", 400, 300);
			Open();
			Get<TextBox>("recursiveLevelTextBox").Text = "1";
			string linksOnly = NewFolder();
			Crawl(m_site.Root + "index.html", linksOnly);

			Get<CheckBox>("onlyLinkCheckBox").Checked = false;
			Get<TextBox>("recursiveLevelTextBox").Text = "0";
			string levelZero = NewFolder();
			Crawl(m_site.Root + "index.html", levelZero);

			// linksOnly misses the start page's big1.png but follows page2.html. levelZero saves
			// the start page's image and never goes to page2.html.
			Assert.Equal(new[] { "big2.png" }, Saved(linksOnly));
			Assert.Equal(new[] { "big1.png" }, Saved(levelZero));
		}

		[Fact]
		public void NameClashIsSkippedRenamedOrOverwritten()
		{
			m_site.Page("index.html", "<img src='big.png'>");
			m_site.Image("big.png", 400, 300);
			long size = TestSite.Png(400, 300).Length;
			OpenDownloadingAll();
			string url = m_site.Root + "index.html";
			string skip = NewFolder();
			string rename = NewFolder();
			string overwrite = NewFolder();
			foreach (string folder in new[] { skip, rename, overwrite })
			{
				// Each folder already holds a big.png containing "old", so every download clashes
				// by name.
				File.WriteAllText(Path.Combine(folder, "big.png"), "old");
			}

			// The three radio buttons form one group, so ticking one switches the clash mode for
			// the next crawl while the other settings stay.
			Get<RadioButton>("ignoreConflictFileNameRadioButton").Checked = true;
			Crawl(url, skip);
			Get<RadioButton>("renameConflictNameRadioButton").Checked = true;
			Crawl(url, rename);
			Get<RadioButton>("overwriteConflictFileNameRadioButton").Checked = true;
			Crawl(url, overwrite);
			// 書き込みに失敗しても (ディスクが一杯)、報告して処理を終える
			string full = NewFolder();
			// A symbolic link named big.png that points at /dev/full makes the write fail with no
			// space left. This needs the ln command of a Unix-like system.
			Process.Start("ln", "-s /dev/full " + Path.Combine(full, "big.png")).WaitForExit();
			Assert.Contains("Write to file failed.", Crawl(url, full));

			Assert.Equal(new[] { "big.png" }, Saved(skip));
			Assert.Equal("old", File.ReadAllText(Path.Combine(skip, "big.png")));
			// Renaming keeps the old file and writes the new image under a numbered name,
			// big_00000.png for the first clash.
			Assert.Equal(new[] { "big.png", "big_00000.png" }, Saved(rename));
			Assert.Equal("old", File.ReadAllText(Path.Combine(rename, "big.png")));
			Assert.Equal(size, new FileInfo(Path.Combine(rename, "big_00000.png")).Length);
			Assert.Equal(new[] { "big.png" }, Saved(overwrite));
			Assert.Equal(size, new FileInfo(Path.Combine(overwrite, "big.png")).Length);
		}

		[Fact]
		public void ImagesArePlacedDirectlyInTheUrlsFoldersOrInOneFolderPerPath()
		{
			// big.png sits under img/sub and the 50x50 s.png under img/small; the folder made for
			// the small image must not remain after the image is deleted.
			m_site.Page("index.html", "<img src='img/sub/big.png'><img src='img/small/s.png'>");
			m_site.Image("img/sub/big.png", 400, 300);
			m_site.Image("img/small/s.png", 50, 50);
			OpenDownloadingAll();
			string url = m_site.Root + "index.html";
			string direct = NewFolder();
			string structure = NewFolder();
			string flat = NewFolder();

			Crawl(url, direct);
			Get<RadioButton>("createDirectoryRadioButton").Checked = true;
			Crawl(url, structure);
			Get<RadioButton>("createFlatDirectoryRadioButton").Checked = true;
			Crawl(url, flat);

			Assert.Equal(new[] { "big.png" }, Saved(direct));
			// Directory mode mirrors host and path as nested folders, and flat mode joins them
			// with underscores into one folder name. Neither name includes the port.
			Assert.Equal(new[] { "127.0.0.1/img/sub/big.png" }, Saved(structure));
			Assert.False(Directory.Exists(Path.Combine(structure, "127.0.0.1/img/small")));
			Assert.Equal(new[] { "127.0.0.1_img_sub/big.png" }, Saved(flat));
			Assert.False(Directory.Exists(Path.Combine(flat, "127.0.0.1_img_small")));
		}

		[Fact]
		public void ExtensionlessFilesAreSavedOnlyWithoutTheDotRule()
		{
			// The image URL has no dot in its last segment. With the extension rule on, it is
			// skipped with a message; with the rule off, it is saved under the bare name.
			m_site.Page("index.html", "<img src='img/noext'>");
			m_site.Image("img/noext", 400, 300);
			OpenDownloadingAll();
			string dotted = NewFolder();
			string status = Crawl(m_site.Root + "index.html", dotted);

			Get<CheckBox>("needExtensionCheckBox").Checked = false;
			string any = NewFolder();
			Crawl(m_site.Root + "index.html", any);

			Assert.Empty(Saved(dotted));
			Assert.Contains("拡張子が無いので無視します。", status);
			Assert.Equal(new[] { "noext" }, Saved(any));
		}

		[Fact]
		public void SmallImagesAreKeptWhenDeletionIsOff()
		{
			// With deletion off, a 50x50 image below the minimum size is kept.
			m_site.Page("index.html", "<img src='small.png'>");
			m_site.Image("small.png", 50, 50);
			OpenDownloadingAll();
			Get<CheckBox>("ignoreSmallPictureCheckBox").Checked = false;
			string folder = NewFolder();

			Crawl(m_site.Root + "index.html", folder);

			Assert.Equal(new[] { "small.png" }, Saved(folder));
		}

		[Fact]
		public void StartLinkAndEndLinkBoundTheLinksTaken()
		{
			// Start and end links are full image URLs, and both ends are included: b.png through
			// c.png are taken, and a.png and d.png are dropped.
			m_site.Page("index.html", "<img src='a.png'><img src='b.png'><img src='c.png'><img src='d.png'>");
			foreach (string name in new[] { "a.png", "b.png", "c.png", "d.png" })
			{
				m_site.Image(name, 400, 300);
			}
			OpenDownloadingAll();
			Get<TextBox>("startLinkTextBox").Text = m_site.Root + "b.png";
			Get<TextBox>("endLinkTextBox").Text = m_site.Root + "c.png";
			string folder = NewFolder();

			Crawl(m_site.Root + "index.html", folder);

			Assert.Equal(new[] { "b.png", "c.png" }, Saved(folder));
		}

		[Fact]
		public void ScriptStyleAndFragmentLinksAreDropped()
		{
			// Of the six references only the image counts. The javascript: link, the stylesheet,
			// the script, the #top anchor and the .rss link are dropped, and big.png#part is saved
			// as big.png.
			m_site.Page("index.html", "<a href='javascript:void(0)'>j</a><link rel='stylesheet' href='s.css'>"
				+ "<script src='a.js'></script><a href='#top'>t</a><a href='feed.rss'>r</a><img src='big.png#part'>");
			m_site.Image("big.png", 400, 300);
			OpenDownloadingAll();
			Get<TextBox>("recursiveLevelTextBox").Text = "1";
			string folder = NewFolder();

			string status = Crawl(m_site.Root + "index.html", folder);

			Assert.Contains("リンク数：1\r\n", status);
			Assert.Equal(new[] { "big.png" }, Saved(folder));
			Assert.DoesNotContain("/s.css", m_site.Requested);
			Assert.DoesNotContain("/a.js", m_site.Requested);
			Assert.DoesNotContain("/feed.rss", m_site.Requested);
		}

		[Fact]
		public void PriorityPathIsFollowedFirstAndAloneWithPriorityOnly()
		{
			// index.html lists b before a, and a/index.html lists ../b before a, so only the
			// priority path can put a first. The images are relative to their pages.
			m_site.Page("index.html", "<a href='b/page.html'>b</a><a href='a/page.html'>a</a>");
			m_site.Page("a/index.html", "<a href='../b/page.html'>b</a><a href='page.html'>a</a>");
			m_site.Page("a/page.html", "<img src='pa.png'>");
			m_site.Page("b/page.html", "<img src='pb.png'>");
			m_site.Image("a/pa.png", 400, 300);
			m_site.Image("b/pb.png", 400, 300);
			Open();
			Get<TextBox>("recursiveLevelTextBox").Text = "1";
			// Priority-only is ticked by default, as the later unticking shows, so this first
			// crawl follows only pages under a/.
			Get<TextBox>("highPriorityPathTextBox").Text = m_site.Root + "a/";
			string only = NewFolder();
			Crawl(m_site.Root + "index.html", only);

			Get<CheckBox>("priorityOnlyCheckBox").Checked = false;
			string both = NewFolder();
			string status = Crawl(m_site.Root + "index.html", both);
			string inside = NewFolder();
			// Starting inside a/ still reaches ../b/page.html once priority-only is off.
			Crawl(m_site.Root + "a/index.html", inside);

			Assert.Equal(new[] { "pa.png" }, Saved(only));
			Assert.Equal(new[] { "pa.png", "pb.png" }, Saved(both));
			Assert.Equal(new[] { "pa.png", "pb.png" }, Saved(inside));
			// In the status log, the a/ page is processed before the b/ page even though
			// index.html links b first.
			Assert.True(status.IndexOf("ProcessURL : " + m_site.Root + "a/") < status.IndexOf("ProcessURL : " + m_site.Root + "b/"));
		}

		[Fact]
		public void SiteTimeoutStopsThePagesDownloads()
		{
			// slow.txt answers only after 2500 ms, longer than the timeout value of 1 set below.
			// The status therefore reports an image download timeout, and nothing is saved, not
			// even big.png.
			m_site.Page("index.html", "<a href='slow.txt'>s</a><img src='big.png'>");
			m_site.Add("slow.txt", "text/plain", new byte[] { 65 }, 2500);
			m_site.Image("big.png", 400, 300);
			OpenDownloadingAll();
			Get<TextBox>("SiteTimeoutTextBox").Text = "1";
			string folder = NewFolder();

			string status = Crawl(m_site.Root + "index.html", folder);

			Assert.Contains("画像のダウンロードがタイムアウトになりました。", status);
			Assert.Empty(Saved(folder));
		}

		[Fact]
		public void EmptyFieldsAreRefusedAndAMissingFolderIsOfferedForCreation()
		{
			m_site.Page("index.html", "<img src='big.png'>");
			m_site.Image("big.png", 400, 300);
			Open();
			string url = m_site.Root + "index.html";
			// The folder is never created beforehand. Each start with an empty field shows one
			// message and does not begin a crawl.
			string missing = Path.Combine(m_temp, "missing");
			using (Dialogs dialogs = new Dialogs().Press("OK"))
			{
				Start("", missing);
				Assert.Equal("URLが指定されていません。", Assert.Single(dialogs.Messages));
			}
			using (Dialogs dialogs = new Dialogs().Press("OK"))
			{
				Start(url, "");
				Assert.Equal("ダウンロード先が指定されていません。", Assert.Single(dialogs.Messages));
			}
			// Neither refused start writes the settings file.
			Assert.False(File.Exists(CSMDown.SETTING_XML));

			using (Dialogs dialogs = new Dialogs().Press("Cancel"))
			{
				Start(url, missing);
				// Cancelling the creation prompt ends the run without a crawl. The loop waits
				// until the prompt has been answered and Start is enabled again. The prompt puts a
				// "/" after the path.
				PumpUntil(() => dialogs.Messages.Count == 1 && Get<Button>("StartButton").Enabled);
				Assert.Equal(missing + "/は存在しません。作成しますか？", dialogs.Messages[0]);
			}
			Assert.False(Directory.Exists(missing));

			using (Dialogs dialogs = new Dialogs().Press("OK"))
			{
				// Answering OK creates the folder, and the crawl then runs to its end.
				Crawl(url, missing);
			}
			Assert.True(Directory.Exists(missing));
		}

		[Fact]
		public void SiteInterruptWithoutConfirmationSkipsTheRestOfThePage()
		{
			// The interrupt click falls in the wait after a.png, so b.png and c.png of that page
			// are skipped.
			string folder = StartWatching("2");

			Click("InterruptDLButton");

			Finish();
			Assert.Equal(new[] { "a.png" }, Saved(folder));
		}

		[Fact]
		public void CancelAsksBeforeEndingTheCrawlAndClosingWaitsForIt()
		{
			string folder = StartWatching("2");

			using (Dialogs dialogs = new Dialogs().Press("OK"))
			{
				// Closing during a crawl is refused with a message, and the form stays open.
				m_form.Close();
				Assert.StartsWith("処理中はウィンドウを閉じられません。", Assert.Single(dialogs.Messages));
			}
			Assert.False(m_form.IsDisposed);
			using (Dialogs dialogs = new Dialogs().Press("No"))
			{
				// Answering No to the cancel prompt keeps the crawl going and leaves the button
				// enabled.
				Click("canselButton");
			}
			Assert.True(Get<Button>("canselButton").Enabled);
			using (Dialogs dialogs = new Dialogs().Press("Yes"))
			{
				// Answering Yes ends the crawl before b.png; Finish still waits for the end
				// message.
				Click("canselButton");
				Assert.Equal("キャンセルしますか？", Assert.Single(dialogs.Messages));
			}

			Finish();
			Assert.Equal(new[] { "a.png" }, Saved(folder));
		}

		[Fact]
		public void BrowserButtonOpensOneBrowserWindowWhileTheCrawlGoesOn()
		{
			string folder = StartWatching("1");

			// The second click must reuse the open browser window instead of making another, and
			// the crawl still saves all three images.
			Click("ViewBrowser");
			Click("ViewBrowser");

			Assert.Single(Application.OpenForms.OfType<BrowserForm>());
			Finish();
			Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Saved(folder));
			// The browser window outlives the crawl and is closed here by hand, because the base
			// Dispose closes only the main form.
			Assert.False(m_form.m_BrowserForm.IsDisposed);
			m_form.m_BrowserForm.Close();
		}
	}
}
