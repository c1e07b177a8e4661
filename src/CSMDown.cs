/*
 * Crawls web pages from a start URL, saves the image files linked from them into a local folder,
 * and follows page links down to a set depth, all driven from this Windows Forms window.
 * StartButton_Click checks the inputs, writes the settings to XML and starts DoStart on a
 * background thread. DoStart prepares the folder and calls ProcessURL at level 0. ProcessURL reads
 * a page with ReadHTML, collects href/src links, hands them to the batch HTTPDownload (which calls
 * the single-URL HTTPDownload for each), and then calls itself on the links one level deeper. The
 * worker shares m_cansel, m_interruptDL and the static visited-URL table with the UI thread, and
 * every control update goes through Invoke. Settings move between the controls and CSMDownSetting
 * through TakeInSettings and ApplySetting, and are serialized with XmlSerializer.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

using System.Reflection;

using HTMLParser;
using System.Diagnostics;
namespace CSMDown
{
	public partial class CSMDown : System.Windows.Forms.Form
	{
        /// <summary>
        /// Milliseconds given to HttpWebRequest.Timeout; 30000 is 30 seconds. Page reads and
        /// single-file downloads both use it.
        /// </summary>
        public static int REQUEST_TIMEOUT = 30000;
        /// <summary>
        /// A relative name, so it resolves against the process's current directory. It is written
        /// when a crawl starts and when the form closes, and read when the form loads.
        /// </summary>
        public static String SETTING_XML = "CSMDownSetting.xml";

        /// <summary>
        /// Set by InterruptDLButton and checked before each link in the batch download loop.
        /// DoStart and the end of every batch reset it to false, so an interrupt skips the rest of
        /// the current page's downloads while the crawl itself goes on.
        /// </summary>
        private bool m_interruptDL = false;

        /// <summary>
        /// Maps each URL string to the recursion level, as a boxed int, at which it was recorded.
        /// Being static, it is shared by every instance; DoStart clears it on each run. Pages and
        /// downloads both consult it, so a URL is fetched once unless it is reached again from a
        /// shallower level.
        /// </summary>
        public static System.Collections.Hashtable s_alreadyAccessedURLHashTable = new System.Collections.Hashtable();

        /// <summary>
        /// Optional browser window opened by ViewBrowser_Click; ProcessURL navigates it to each
        /// page while it exists and is not disposed.
        /// </summary>
        public BrowserForm m_BrowserForm = null;

        private delegate void SetGUIControlStateDelegate(bool sw);

        /// <summary>
        /// Replaced in CSMDown_Load by whatever LoadSettingXML returns, so it is null when no
        /// readable settings file exists, until closing or a menu load sets it again.
        /// </summary>
        private CSMDownSetting m_setting= new CSMDownSetting();



        /// <summary>
        /// True while idle or after a cancel request; false only while a crawl runs.
        /// SetGUIControlState is where it turns false, canselButton_Click turns it true, and the
        /// worker polls it to unwind.
        /// </summary>
        private bool m_cansel = true;

		public CSMDown()
		{
			InitializeComponent();

			// Puts the window into its idle state: inputs enabled, cancel/browser/interrupt
			// buttons disabled, m_cansel true.
			SetGUIControlState(true);
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			DoClose();
		}

		private void StartButton_Click(object sender, System.EventArgs e)
		{
			// Only empty strings are rejected here; whitespace-only input passes and is trimmed in
			// DoStart.
			if(URLTextBox.Text.Length<=0)
			{
				MessageBox.Show("URLが指定されていません。");
				return;
			}

			if(DownloadPathTextBox.Text.Length<=0)
			{
				MessageBox.Show("ダウンロード先が指定されていません。");
				return;
			}
            
            // Its false result is not checked, so a failed save does not stop the crawl. Any
            // int.Parse failure inside TakeInSettings is caught there.
            SaveSettingXML(SETTING_XML);

			Thread thread = new Thread(new ThreadStart(DoStart));
			// A background thread, so a running crawl does not keep the process alive once the
			// form is gone.
			thread.IsBackground = true;

			thread.Start();
		}

		private void DownloadPathReferButton_Click(object sender, System.EventArgs e)
		{
			DoSelectDownloadFolder();
		}

		private void 閉じるToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DoClose();
		}

		private void CSMDown_Load(object sender, System.EventArgs e)
		{
            // When the file is missing or cannot be deserialized, null comes back and the designer
            // defaults stay in the controls.
            m_setting = LoadSettingXML(SETTING_XML);
            if (m_setting != null)
            {
                ApplySetting(m_setting);

            }

		}

		private void CSMDown_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is refused while a crawl runs, because m_cansel is false only then. Every
			// close path, including DoClose and the tray menu, passes through here.
			if(m_cansel == false)
			{
				MessageBox.Show("処理中はウィンドウを閉じられません。\r\n「キャンセル」をクリックして、処理を停止してください。");
				e.Cancel = true;
				return;
			}
			// Current control values are saved to SETTING_XML on close; any exception, such as an
			// unwritable file or a non-integer text box, is swallowed so saving never blocks
			// closing.
			try
			{
				m_setting = TakeInSettings();

				XmlSerializer serializer = new XmlSerializer(typeof(CSMDownSetting));
				FileStream fs = new FileStream(SETTING_XML, FileMode.Create);

				serializer.Serialize(fs, m_setting);
				fs.Close();
			}
			catch(Exception )
			{
			}

		}
        /// <summary>
        /// Returns false after a message when the file cannot be opened, and false with no message
        /// when collecting or serializing the settings fails. FileMode.Create truncates any
        /// existing file, and the finally block closes the stream in both cases.
        /// </summary>
        private bool SaveSettingXML(string fileName)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Create);
            }
            catch (Exception)
            {
            }
            if (fs == null)
            {
                MessageBox.Show("ファイルを開けませんでした。");
                return false;
            }
            try
            {
                CSMDownSetting setting = TakeInSettings();
                XmlSerializer serializer = new XmlSerializer(typeof(CSMDownSetting));

                serializer.Serialize(fs, setting);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                fs.Close();
            }
            return true;
        }
        /// <summary>
        /// Returns null when the file does not exist or any exception occurs while reading or
        /// deserializing, so callers test only for null.
        /// </summary>
        private CSMDownSetting LoadSettingXML(string fileName)
        {
            if (!File.Exists(fileName)) return null;
            XmlSerializer serializer = new XmlSerializer(typeof(CSMDownSetting));

            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTD processing is prohibited and the resolver is removed, so the reader will not
                // process a DTD or fetch external resources. Deserializing through this XmlReader
                // is what makes these settings take effect.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(fs, readerSettings);

                CSMDownSetting setting = (CSMDownSetting)serializer.Deserialize(reader);
                reader.Close();
                return setting;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Closes the stream even when deserialization threw after the file was opened.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
		/// <summary>
		/// Copies every control into a new CSMDownSetting. The five int.Parse calls throw
		/// FormatException on non-integer text and OverflowException on a digit string beyond int
		/// range, so callers wrap this in try/catch.
		/// </summary>
		private CSMDownSetting TakeInSettings()
		{
			CSMDownSetting settings;
			settings = new CSMDownSetting();
			settings.URL = URLTextBox.Text;
			settings.OnlyLink = onlyLinkCheckBox.Checked;
			settings.HighPriorityPath = highPriorityPathTextBox.Text;
			settings.StartLink = startLinkTextBox.Text;
			settings.EndLink = endLinkTextBox.Text;
			settings.DownloadPath = DownloadPathTextBox.Text;
			// The three radio states are stored as separate booleans; ApplySetting relies on
			// exactly one being true.
			settings.ConflictNoDownLoad = ignoreConflictFileNameRadioButton.Checked;
			settings.ConflictRename = renameConflictNameRadioButton.Checked;
			settings.ConflictOverWrite = overwriteConflictFileNameRadioButton.Checked;
			settings.DLTargetDirectory = createDirectoryRadioButton.Checked;
            settings.DLTargetFlatDir = createFlatDirectoryRadioButton.Checked;
            settings.DLTargetBeta = bataDirectoryRadioButton.Checked;
			settings.RecursiveMax = int.Parse(recursiveLevelTextBox.Text);
			settings.DeleteSmall = ignoreSmallPictureCheckBox.Checked;
			settings.DownloadOnlyExtension = needExtensionCheckBox.Checked;
			settings.SmallWidth = int.Parse(minimumSizeWidth.Text);
			settings.SmallHeight = int.Parse(minimumSizeHeight.Text);
			settings.ViewWait = DLWaitCheckBox.Checked;
			settings.ViewInterval = int.Parse(DLIntervalTextBox.Text);
			settings.PrioritySameDomain = priorityOnlyCheckBox.Checked;
			settings.Preview = previewCheckBox.Checked;
			settings.InterruptCheck = InterruptCheck.Checked;
			settings.SiteTimeout = int.Parse(SiteTimeoutTextBox.Text);
			return settings;

		}
		/// <summary>
		/// Reverse of TakeInSettings. Setting a radio button to true unchecks its siblings in the
		/// same group, and setting false does nothing to them, so if several stored flags were true
		/// the last one assigned wins. The Text assignments raise TextChanged, which strips leading
		/// zeros, and the check box assignments raise CheckedChanged, which updates the enabled
		/// state of the size and interval boxes.
		/// </summary>
		private void ApplySetting(CSMDownSetting setting)
		{
			URLTextBox.Text = setting.URL;
			onlyLinkCheckBox.Checked = setting.OnlyLink;
			highPriorityPathTextBox.Text = setting.HighPriorityPath;
			startLinkTextBox.Text = setting.StartLink;
			endLinkTextBox.Text = setting.EndLink;
			DownloadPathTextBox.Text = setting.DownloadPath;
			ignoreConflictFileNameRadioButton.Checked = setting.ConflictNoDownLoad;
			renameConflictNameRadioButton.Checked = setting.ConflictRename;
			overwriteConflictFileNameRadioButton.Checked = setting.ConflictOverWrite;
			createDirectoryRadioButton.Checked = setting.DLTargetDirectory;
            createFlatDirectoryRadioButton.Checked = setting.DLTargetFlatDir;
            bataDirectoryRadioButton.Checked = setting.DLTargetBeta;
			recursiveLevelTextBox.Text = setting.RecursiveMax.ToString();
			ignoreSmallPictureCheckBox.Checked = setting.DeleteSmall;
			needExtensionCheckBox.Checked = setting.DownloadOnlyExtension;
			minimumSizeWidth.Text = setting.SmallWidth.ToString();
			minimumSizeHeight.Text = setting.SmallHeight.ToString();
			DLWaitCheckBox.Checked = setting.ViewWait;
			DLIntervalTextBox.Text = setting.ViewInterval.ToString();
			priorityOnlyCheckBox.Checked = setting.PrioritySameDomain;
			previewCheckBox.Checked = setting.Preview;
			InterruptCheck.Checked = setting.InterruptCheck;
			SiteTimeoutTextBox.Text = setting.SiteTimeout.ToString();

		}

		private void DoClose()
		{
			// Close raises FormClosing, so this is refused while a crawl is running.
			Close();
		}

        /// <summary>
        /// Records a URL with its level, keeping the smallest level ever seen. Example: stored 1
        /// and new 2 keeps 1 and logs why; stored 3 and new 1 overwrites it with 1. It runs on the
        /// worker thread, and each Invoke blocks until the UI thread has run its delegate.
        /// </summary>
        private void insertAlreadyAccessedURL(String strURL, int recursiveLevel)
        {
            if (s_alreadyAccessedURLHashTable.Contains(strURL))
            {
                if (recursiveLevel >= (int)s_alreadyAccessedURLHashTable[strURL])
                {

                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.AppendText("同一か、より下位の階層からのアクセスが存在したため、アクセス済みリストに追加しない。\r\n");
                    });

                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.AppendText("URL=" + strURL + "\r\n");
                    });

                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.Update();
                    });

                    return;
                }
            }
            // The indexer adds a new key or replaces the old level.
            s_alreadyAccessedURLHashTable[strURL] = recursiveLevel;
            this.Invoke((MethodInvoker)delegate
            {
                this.accessedURLCount.Text = "" + s_alreadyAccessedURLHashTable.Count;
            });
            this.Invoke((MethodInvoker)delegate
            {
                this.accessedURLCount.Update();
            });
            this.Invoke((MethodInvoker)delegate
            {
                this.statusTextBox.AppendText("アクセス済みに追加：" + strURL + "\r\n");
            });
            this.Invoke((MethodInvoker)delegate
            {
                this.statusTextBox.Update();
            });

        }

        /// <summary>
        /// Decides whether a URL must be skipped. An unknown URL returns false. A known URL returns
        /// false only if recursiveLevel is non-negative and the stored level is deeper: stored 2
        /// and asked 1 returns false, so the page is revisited and can recurse further; stored 1
        /// and asked 2 returns true. Passing -1, as the single-file HTTPDownload does, makes any
        /// recorded URL count as done.
        /// </summary>
        private bool isAlreadyAccessed(string strURL,int recursiveLevel)
        {
            if (s_alreadyAccessedURLHashTable.ContainsKey(strURL))
            {
                int storedRecursiveLevel = (int)s_alreadyAccessedURLHashTable[strURL];
                if (recursiveLevel >= 0
                    && storedRecursiveLevel > recursiveLevel)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.AppendText("アクセス済みリストに存在するが、階層が低いので処理対象と判断。\r\n");
                    });
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.Update();
                    });
                    return false;

                }
                else
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.AppendText("アクセス済みと判定\r\n");
                    });
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.Update();
                    });
                    return true;
                }

            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Bound to SetGUIControlState in DoStart so the worker thread can switch control states
		/// through Invoke.
		/// </summary>
		private SetGUIControlStateDelegate d4SetGUIControlState;
		/// <summary>
		/// Runs on the background thread started by StartButton_Click and restores the idle state
		/// on every return path.
		/// </summary>
		private void DoStart()
		{

			m_interruptDL = false;

			d4SetGUIControlState = new SetGUIControlStateDelegate(this.SetGUIControlState);
			// This has to run before ProcessURL, which returns immediately while m_cansel is still
			// true; it also disables the inputs.
			this.Invoke(d4SetGUIControlState,new object[]{false});

			string strURL;
			strURL = URLTextBox.Text;
			strURL = strURL.Trim();

			bool onlyLink = onlyLinkCheckBox.Checked;

			// Each run starts with an empty visited table.
			s_alreadyAccessedURLHashTable.Clear();		// static


			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.Clear();
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.Update();
			});


			string strDownloadPath;
			strDownloadPath = DownloadPathTextBox.Text;
			strDownloadPath = strDownloadPath.Trim();
			// The path must end with a forward slash, because CreateDownloadFilename appends the
			// host and the URL segments to it directly. Example: "C:\img " becomes "C:/img/".
			strDownloadPath = strDownloadPath.Replace("\\","/");

			if(!strDownloadPath.EndsWith("/"))
			{
				strDownloadPath = strDownloadPath + "/";
			}
			if(!Directory.Exists(strDownloadPath))
			{

				// Cancel in this dialog restores the idle controls and ends the run without
				// creating anything.
				if(MessageBox.Show(strDownloadPath+"は存在しません。作成しますか？", "確認", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					this.Invoke(d4SetGUIControlState,new object[]{true});
					return;
				}

			}

			try
			{
					// Runs whether or not the folder exists; on an existing folder,
					// CreateDirectory does nothing.
					Directory.CreateDirectory(strDownloadPath);
			}
			catch(System.Exception )
			{
				MessageBox.Show("ディレクトリを作成できませんでした。");
				this.Invoke(d4SetGUIControlState,new object[]{true});

				return;
			}

            this.Invoke((MethodInvoker)delegate
            {
                this.statusTextBox.AppendText("処理を開始します。\r\n");
            });
            this.Invoke((MethodInvoker)delegate
            {
                this.statusTextBox.AppendText("ダウンロード先：");
            });
            this.Invoke((MethodInvoker)delegate
            {
                this.statusTextBox.AppendText(strDownloadPath+"\r\n");
            });
            this.Invoke((MethodInvoker)delegate
            {
                this.statusTextBox.Update();
            });

			string strstartLink;
			string strendLink;


			// StartLink and EndLink apply only to the start page; recursive calls pass empty
			// strings.
			strstartLink = startLinkTextBox.Text;
			strstartLink = strstartLink.Trim();


			strendLink = endLinkTextBox.Text;
			strendLink = strendLink.Trim();
		

			// The start page is level 0 and is sent without a referrer.
			string mimeType = ProcessURL(0, strURL, null, strDownloadPath, strstartLink, strendLink, onlyLink);

			// An empty type from a failed request also fails this test, so this message covers
			// fetch failures as well.
			if(isHTML(mimeType) == false)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("指定されたURLのコンテンツは、HTMLではありませんでした。\r\n");
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText(strURL);
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("\r\n");
				});
			}

			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("終了しました。");
                notifyIcon1.Text = "CSMDown";
                
			});

			// Back to idle: inputs enabled and m_cansel true.
			this.Invoke(d4SetGUIControlState,new object[]{true});
		}



		/// <summary>
		/// sw true means idle and false means running. groupBox3 and the preview check box are not
		/// switched off, so the download options stay editable during a run and the worker reads
		/// their current values at each use.
		/// </summary>
		private void SetGUIControlState(bool sw)
		{
			URLTextBox.Enabled = sw;
			onlyLinkCheckBox.Enabled = sw;

			highPriorityPathTextBox.Enabled = sw;
			startLinkTextBox.Enabled = sw;
			endLinkTextBox.Enabled = sw;
			DownloadPathTextBox.Enabled = sw;

			DownloadPathReferButton.Enabled = sw;

			groupBox1.Enabled = sw;
			groupBox2.Enabled = sw;

			minimumSizeWidth.Enabled = sw;
			minimumSizeHeight.Enabled = sw;
			SiteTimeoutTextBox.Enabled = sw;
			recursiveLevelTextBox.Enabled = sw;

			priorityOnlyCheckBox.Enabled = sw;
			CloseButton.Enabled = sw;
			StartButton.Enabled = sw;
			canselButton.Enabled = !sw;
			ViewBrowser.Enabled = !sw;
			ファイルFToolStripMenuItem.Enabled = sw;
			InterruptDLButton.Enabled = !sw;

			// Here and only here does m_cansel become false; that happens when DoStart passes
			// false.
			m_cansel = sw;
		}

		/// <summary>
		/// Processes one page and returns its content type, or "" when cancelled or when the
		/// request failed, so callers can tell non-HTML URLs apart. Depth is bounded by comparing
		/// currentRecursive with the level box on each call.
		/// </summary>
		private String ProcessURL(int currentRecursive, string strURL, String fromURL,string strDownloadPath, string startLinkURL, string endLinkURL, bool onlyLink)
		{
			this.Invoke((MethodInvoker)delegate
			{
				this.recursiveLevelLabel.Text = "" + currentRecursive;
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.recursiveLevelLabel.Update();
			});

			this.Invoke((MethodInvoker)delegate
			{
				this.toolStripStatusLabel.Text = strURL;
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusStrip.Update();
			});
			this.Invoke((MethodInvoker)delegate
			{
				notifyIcon1.Text = "CSMDown:";
				// Only the first 50 URL characters are appended, so the icon text is at most 58
				// characters long.
				if (strURL.Length > 50)
				{
					notifyIcon1.Text += strURL.Substring(0, 50);
				}
				else
				{
					notifyIcon1.Text += strURL;
				}

			});

			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("ProcessURL : ");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText(strURL);
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("\r\n");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("RefererURL : ");
			});
			if (fromURL != null)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText(fromURL);
				});
			}
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("\r\n");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.Update();
			});




			string strHTML = "";
			string mimeType="";

			// One of several cancellation points; each returns the type read so far.
			if (m_cansel == true)
			{
				return mimeType;
			}
			mimeType = ReadHTML(strURL, out strHTML,fromURL,currentRecursive);

			// A null body means the response was HTML but could not be decoded or read.
			if(strHTML == null)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("HTMLを読み込めませんでした。：" + strURL + "\r\n");
				});
				return mimeType;
			}
			// A non-HTML URL, such as an image, is not recorded here; its type goes back to the
			// caller.
			if(isHTML(mimeType) == false)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("HTMLではないので無視します。：" + strURL + "\r\n");
				});

				return mimeType;
			}

			// A page is recorded only after it is confirmed to be HTML, and at the level where it
			// was reached.
			this.insertAlreadyAccessedURL(strURL, currentRecursive);
			// The browser form belongs to the UI thread, so it is navigated inside Invoke.
			this.Invoke((MethodInvoker)delegate
			{
				if (m_BrowserForm != null)
				{
					if (m_BrowserForm.IsDisposed == false)
					{
						m_BrowserForm.Navigate(strURL);
					}
				}
			});






			if (m_cansel == true)
			{
				return mimeType;
			}

			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("HTMLをパースします。\r\n");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.Update();
			});


			ParseHTML parser = new ParseHTML();
			ArrayList URLArray = new ArrayList();
			bool startLinkFound = false;

			URLArray.Clear();

			char c;
		
			parser.Source = strHTML;

			while(!parser.Eof())
			{
				string linkURL;

				if (m_cansel == true)
				{
					return mimeType;
				}

				c = parser.Parse();

				// The code treats a zero from Parse as a tag and reads that tag's attributes.
				if(c==0)
				{

					linkURL = "";
					AttributeList attrs = parser.GetTag();

					if(attrs["href"]!= null)
					{
						linkURL = attrs["href"].Value;
					}
					// Read second, so src wins over href when a tag has both.
					if(attrs["src"]!= null)
					{
						linkURL = attrs["src"].Value;
					}

			
					// The fragment is dropped: "a.html#top" becomes "a.html", while "#top" becomes
					// empty and is skipped by the next check.
					if(linkURL.IndexOf("#") >=0)
					{
						int pos = linkURL.IndexOf("#");
						linkURL = linkURL.Substring(0, pos);
					}

					if(linkURL.Length>0)
					{
						string newLinkURL;

						newLinkURL =null;
						if (linkURL.Length > 0)
						{
							// Null means the link was filtered out by extension or could not be
							// resolved against this page.
							newLinkURL = CreateLinkURL(linkURL, strURL);
						}
						else
						{
							newLinkURL = linkURL;
						}

						if(newLinkURL != null)
						{
							// With StartLink set, links before its first exact, case-sensitive
							// match with the resolved URL are skipped, and the match itself is
							// kept. Example: StartLink ".../p2.html" with links p1, p2, p3 keeps
							// p2 and p3; if there is no match, no link is kept.
							if(startLinkURL.Length>0)
							{
								if(startLinkFound==false && startLinkURL.Equals(newLinkURL))
								{
									startLinkFound = true;
								}
								else
								{
									if(startLinkFound==false)
									{
										this.Invoke((MethodInvoker)delegate
										{
											this.statusTextBox.AppendText("StartLink以前なので無視します：" + linkURL + "\r\n");
										});

										this.Invoke((MethodInvoker)delegate
										{
											this.statusTextBox.Update();
										});
										// Moves on to the next parser step.
										continue;	// while
									}
								}
							}
					
                            // Line breaks are removed from the resolved URL before it is stored.
                            newLinkURL = newLinkURL.Replace("\r\n",  "");
                            newLinkURL = newLinkURL.Replace("\n", "");
							URLArray.Add(newLinkURL);
		
							// The EndLink match is added before the break, so it is included;
							// break leaves the parse loop and stops reading the page.
							if(endLinkURL.Length>0 && endLinkURL.Equals(newLinkURL))
							{
								this.Invoke((MethodInvoker)delegate
								{
									this.statusTextBox.AppendText("EndLinkを検出。パースを終了します。：" + linkURL + "\r\n");
								});
								this.Invoke((MethodInvoker)delegate
								{
									this.statusTextBox.Update();
								});

								break;
							}
						}
					}



				}
			}

			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("リンク数："+URLArray.Count);
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("\r\n");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.Update();
			});


			if (m_cansel == true)
			{
				return mimeType;
			}


			bool okFlag = true;

			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("ダウンロードを開始します。\r\n");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.Update();
			});


            // Only the start page takes the check box value; recursive calls pass false, so deeper
            // pages always download their images.
            if (!onlyLink)
            {
                okFlag = HTTPDownload(URLArray, strDownloadPath, strURL, currentRecursive);
                if (okFlag == false)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.statusTextBox.AppendText("ダウンロードに失敗しました。");
                    });
                }
            }

			// Level 0 processes just the start page; with 2, pages two links away from it are
			// still processed.
			int maxRecursive = int.Parse(recursiveLevelTextBox.Text);

			// 現在の階層が、指定階層未満だったら、再帰する
            if (currentRecursive < maxRecursive)
            {
                for (int priorityCnt = 0; priorityCnt < 2; priorityCnt++)
                {
                    if (priorityCnt == 0 && highPriorityPathTextBox.Text.Length <= 0)
                    {
                        continue;
                    }
                    if (priorityCnt == 1 && highPriorityPathTextBox.Text.Length > 0 && priorityOnlyCheckBox.Checked == true)
                    {
                        continue;
                    }
                    for (int i = 0; i < URLArray.Count; i++)
                    {
                        if (m_cansel == true)
                        {
                            break;
                        }

                        // Any exception from the prefix comparison is logged, and that link is
                        // skipped.
                        try
                        {
                            if (priorityCnt == 0)
                            {
                                string priorityPath = highPriorityPathTextBox.Text.Trim();
                                if (!((string)URLArray[i]).StartsWith(priorityPath))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (highPriorityPathTextBox.Text.Length > 0 && ((string)URLArray[i]).StartsWith(highPriorityPathTextBox.Text))
                                {
                                    continue;
                                }
                            }
                        }
                        catch (System.Exception error)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText("URI Compare failed\r\n");
                            });
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText(error.Message + "\r\n");
                            });
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.Update();
                            });
                            continue;
                        }
                        // Checked at the child's level, so a page recorded deeper can be revisited
                        // from here.
                        if (isAlreadyAccessed((string)URLArray[i], (currentRecursive + 1)))
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText("アクセス済みURL：");
                            });
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText((string)URLArray[i]);
                            });
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText("\r\n");
                            });

                            continue;
                        }

                        // The child page gets this page as its referrer, no StartLink or EndLink,
                        // and downloads enabled.
                        String mime = ProcessURL(currentRecursive + 1, (string)URLArray[i], strURL, strDownloadPath, "", "", false);

                        if (isHTML(mime) == false)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText("HTMLではありませんでした。：");
                            });
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText((string)URLArray[i]);
                            });
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.statusTextBox.AppendText("\r\n");
                            });

                            this.Invoke((MethodInvoker)delegate
                            {
                                this.recursiveLevelLabel.Text = "" + currentRecursive;
                            });
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.recursiveLevelLabel.Update();
                            });
                        }

                        // The child overwrote the level label and status text, so both are set
                        // back to this page.
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.recursiveLevelLabel.Text = "" + currentRecursive;
                        });
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.recursiveLevelLabel.Update();
                        });
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.toolStripStatusLabel.Text = strURL;
                        });
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.statusStrip.Update();
                        });
                        if (m_cansel == true)
                        {
                            return mimeType;
                        }
                    }
                }
            }

			return mimeType;
		}


		/// <summary>
		/// A case-insensitive substring test, so "text/html; charset=x" and "application/xhtml+xml"
		/// both match; null and "" do not.
		/// </summary>
		private bool isHTML(string mimeType)
		{
			bool returnvalue = false;
			if(mimeType == null) return returnvalue;

			if(mimeType.ToLower().Contains("html"))
			{
				returnvalue = true;
			}

			return returnvalue;
		}

		/// <summary>
		/// Same test for "image": "image/png" matches, while null and "" do not.
		/// </summary>
		private bool isImage(string mimeType)
		{
			bool returnvalue = false;
			if(mimeType == null) return returnvalue;

			if(mimeType.ToLower().Contains("image"))
			{
				returnvalue = true;
			}

			return returnvalue;
		}	

		/// <summary>
		/// Takes the charset value from a Content-Type, with UTF-8 when there is none. Example:
		/// "text/html; charset=Shift_JIS": "charset" sits at index 11, the text from there keeps
		/// its original case, the part after "=" is "Shift_JIS", and with no ";" the result is
		/// trimmed "Shift_JIS". A quoted value keeps its quotes, is rejected by GetEncoding, and
		/// ReadHTML then falls back to UTF-8.
		/// </summary>
		private string parseCharset(string mimeType)
		{
            int idx;
            string returnvalue = "UTF-8";
			if(mimeType == null) return returnvalue;

			string mime = mimeType.ToLower();

			idx = mime.IndexOf("charset");
			if(idx == -1)
			{
				return returnvalue;
			}
			mime = mimeType.Substring(idx);
			
			idx = mime.IndexOf("=");
			if(idx == -1)
			{
				return returnvalue;
			}
			mime = mime.Substring(idx+1);

			idx = mime.IndexOf(";");
			if(idx != -1)
			{
				mime = mime.Substring(0,idx);
			}

			mime = mime.Trim();
			return mime;

		}
		/// <summary>
		/// Fetches a page and returns its Content-Type. strHTML stays "" when the request fails or
		/// the response is not HTML; it becomes null, and so does the return, when the stream or
		/// decoder fails. ProcessURL uses the null body to report an unreadable page.
		/// </summary>
		private string ReadHTML(string strURL, out string strHTML, string referrer, int recursiveLevel)
		{

			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("リクエスト送信：");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText(strURL);
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.AppendText("\r\n");
			});
			this.Invoke((MethodInvoker)delegate
			{
				this.statusTextBox.Update();
			});

			strHTML = "";

			HttpWebRequest req = null;
			HttpWebResponse res = null;

			string mimeType = "";

			try
			{
				// A non-HTTP scheme yields another request type, so the cast throws and the catch
				// below handles it.
				req = (HttpWebRequest)WebRequest.Create(strURL);
				req.Referer = referrer;
				req.Timeout = REQUEST_TIMEOUT;
				// GetResponse throws WebException on error statuses and timeouts, which also lands
				// in the catch.
				res = (HttpWebResponse)req.GetResponse();
				mimeType = res.ContentType;
 
			}
			catch (Exception error)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("Failed.\r\n"+error.Message+"\r\n");
				});
				if(res != null)
				{
					res.Close();
				}

				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.Update();
				});
				return mimeType;
			}

	
			// Non-HTML responses are closed without their body being read.
			if(isHTML(mimeType) == false)
			{
				res.Close();

				return mimeType;
			}


			String strCharSet = parseCharset(mimeType);

			Stream stream = res.GetResponseStream();
			if(stream == null)
			{
				res.Close();
				return null;
			}
			StreamReader sr = null;
			try
			{
				// GetEncoding throws on an unknown name; the next block then retries with UTF-8.
				sr = new StreamReader(stream, System.Text.Encoding.GetEncoding(strCharSet));
			}
			catch (Exception error)
			{
				sr = null;
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("Stream reader : \r\n"+error.Message+"\r\n");
				});
			}
			if(sr == null)
			{
				try
				{
					sr = new StreamReader(stream, System.Text.Encoding.GetEncoding("UTF-8"));
				}
				catch (Exception error)
				{
					strHTML = null;
					res.Close();
					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.AppendText("Stream reader : \r\n"+error.Message+"\r\n");
					});
					
					return null;
				}


			}
			try
			{
				strHTML = sr.ReadToEnd();
			}
			catch(Exception error)
			{
				strHTML = null;
				res.Close();
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("failed.\r\n"+error.Message+"\r\n");
				});
				
				return null;
			}


			stream.Close();
			res.Close();
			
			return mimeType;
		}

		/// <summary>
		/// Downloads one URL into the download folder. It returns the Content-Type when the
		/// response is not an image or after saving it, and null when the URL was already recorded,
		/// the request failed, no file name or directory was available, or the file could not be
		/// opened. pathName is left unchanged on the already-recorded path and is "" otherwise
		/// until a file name is chosen.
		/// </summary>
		private string HTTPDownload(string strURL, string referer, string strDownloadPath, ref string pathName, int recursiveLevel)
		{
			Stream responseStream;
			FileStream fs;

			HttpWebRequest req = null;
			HttpWebResponse res = null;

			// Level -1 means any recorded URL counts as done, whatever its level.
			if (this.isAlreadyAccessed(strURL, -1) == true)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("処理済み：");
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText(strURL);
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("\r\n");
				});

				return null;
			}

			pathName = "";
			string mimeType="";

			try
			{
				req = (HttpWebRequest)WebRequest.Create(strURL);
				req.Referer = referer;
				req.Timeout = REQUEST_TIMEOUT;
				res = (HttpWebResponse)req.GetResponse();
			}
			catch (Exception)
			{
				if(res != null)
				{
					res.Close();
				}
				return null;
			}
			mimeType = res.ContentType;

			// Non-image responses are not saved; their type tells the batch loop how to treat the
			// link.
			if(isImage(mimeType) == false)
			{
				res.Close();
				return mimeType;
			}

			responseStream = res.GetResponseStream();
			if(responseStream == null)
			{
				res.Close();
				return null;
			}

			// Null here also covers the extension rule and the "do not download" conflict choice.
			pathName = CreateDownloadFilename(strURL, strDownloadPath);
			if(pathName == null)
			{
				res.Close();
				return null;
			}

			if (createDirectoryRadioButton.Checked || createFlatDirectoryRadioButton.Checked)
			{
				Uri sourceURI = new Uri(strURL);
				Array paths = sourceURI.Segments;
				string dirname = strDownloadPath;
				if (!dirname.EndsWith("/"))
				{
					dirname += "/";
				}
				dirname += sourceURI.Host;// ドメイン名を付加

				// リーフをのぞいて、すべてのディレクトリを作る！
				for (int i = 0; i < (paths.Length - 1); i++)
				{
					String tmpStr = (string)paths.GetValue(i);
					if (createFlatDirectoryRadioButton.Checked)
					{
						if (i < (paths.Length - 2))
						{
							tmpStr = tmpStr.Replace("/", "_");
						}
					}
					dirname += tmpStr;
				}

				try
				{
					Directory.CreateDirectory(dirname);
				}
				catch (System.Exception)
				{
					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.AppendText("ディレクトリ" + dirname + "を作成できませんでした。ダウンロードを中止します。");
					});
					res.Close();
					return null;
				}
			}
	



			//ファイルの書き込み
			byte[] readBuff = new byte[1024];
			// The body is copied in 1024-byte blocks.
			int readBytes = 0;
			fs = null;
			try
			{
				fs = new FileStream(pathName, FileMode.Create);
			}
			catch(System.Exception error)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("exception.\r\n");
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText(error.Message + "\r\n");
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.Update();
				});
				if(fs != null)
				{
					fs.Close();
				}
				// 書き込めなかったらあきらめる
			}
			// When the file cannot be opened, structure mode removes the folders just made;
			// Directory.Delete only removes empty ones.
			if(fs == null)
			{
				string message = "Failed  to open "+pathName+"\r\n";
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText(message);
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.Update();
				});
				res.Close();
				if(createDirectoryRadioButton.Checked)
				{
					this.DeleteURLDirectory(strURL, strDownloadPath);
				}
				res.Close();
				// 書き込めなかったらあきらめる
				return null;
			}
			// A read error ends the loop and keeps the partial file; a write error closes the file
			// with what was written.
			try
			{
				while(true)
				{
					try
					{
						readBytes = responseStream.Read(readBuff, 0, readBuff.Length);
					}
					catch(System.Exception error)
					{
						this.Invoke((MethodInvoker)delegate
						{
							this.statusTextBox.AppendText("Read from web failed.\r\n" + error.Message + "\r\n");
						});
						break;
					}
					if(readBytes <= 0) break;
					fs.Write(readBuff, 0,readBytes);
				}
				fs.Close();
			}
			catch(System.Exception error)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("Write to file failed.\r\n" + error.Message + "\r\n");
				});
				try
				{
					fs.Close();	// 書けなかった残りを捨てて閉じる
				}
				catch(System.Exception )
				{
				}
			}
			responseStream.Close();

			res.Close();

			// ダウンロードしたpictureについて、小さいサイズの場合に消す

			if(ignoreSmallPictureCheckBox.Checked == true)
			{
				bool deleteflag = false;
				Bitmap sourceImage = null;
				try
				{
					sourceImage = new Bitmap(pathName);
				}
				catch(System.Exception )
				{
					sourceImage = null;
					deleteflag = false;
				}
				if(sourceImage != null)
				{
					System.Drawing.Size sourceSize = sourceImage.Size;

					if(sourceSize.Width < int.Parse(minimumSizeWidth.Text) || sourceImage.Size.Height < int.Parse(minimumSizeHeight.Text))
					{
						deleteflag = true;
					}
					sourceImage.Dispose();
					sourceImage = null;
				}

				if(deleteflag == true)
				{
					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.AppendText("サイズが小さいので削除します。\r\n");
					});
					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.Update();
					});

					File.Delete(pathName);
				}
				// Directory.Delete is not recursive and throws on non-empty folders, and the
				// failure is swallowed, so only folders left empty by the deletion disappear.
				if(createDirectoryRadioButton.Checked || createFlatDirectoryRadioButton.Checked)
				{
					DeleteURLDirectory(strURL,strDownloadPath);
				}

			}
            // strURLが画像のみで解析されているのに、HTMLの場合にも解析されてしまうのを防ぐ
            //inserAlreadyAccessedURLのif文はあるに越したことはない
            if (strURL != null && strURL.Length > 0)
            {
                // Recorded last, so a later call with level -1 treats this URL as done.
                insertAlreadyAccessedURL(strURL, recursiveLevel);
            }
			return mimeType;
		}
		private void DeleteURLDirectory(string strURL, string strDownloadPath)
		{
			// Picks the removal routine that matches how HTTPDownload named the folders.
			if(createFlatDirectoryRadioButton.Checked)
			{
				DeleteURLDirectory_flat(strURL, strDownloadPath);
			}
			else
			{
				DeleteURLDirectory_structure(strURL, strDownloadPath);
			}
		}
		private void DeleteURLDirectory_structure(string strURL, string strDownloadPath)
		{
			Uri sourceURI = new Uri(strURL);
			Array paths = sourceURI.Segments;

			for(int i = paths.Length-1; i>=0;i--)
			{
				string dirname = strDownloadPath;
				if(!dirname.EndsWith("/"))
				{
					dirname += "/";
				}
				dirname += sourceURI.Host;// ドメイン名を付加

				for(int j=0;j<i;j++)
				{
					dirname += (string)paths.GetValue(j);
				}
				try
				{
					Directory.Delete(dirname);
				}
				catch(System.Exception )
				{
				}
			}
		}
		/// <summary>
		/// Flat mode makes a single folder, so only that one name is rebuilt and removed if empty.
		/// </summary>
		private void DeleteURLDirectory_flat(string strURL, string strDownloadPath)
		{
			Uri sourceURI = new Uri(strURL);
			Array paths = sourceURI.Segments;

			string dirname = strDownloadPath;
			if(!dirname.EndsWith("/"))
			{
				dirname += "/";
			}
			dirname += sourceURI.Host;// ドメイン名を付加

			for(int i=0; i<(paths.Length-1);i++)
			{
				String tmpStr = (string)paths.GetValue(i);
				if(i<(paths.Length-2))
				{
					tmpStr = tmpStr.Replace("/","_");
				}
				dirname += tmpStr;
			}

			try
			{
				Directory.Delete(dirname);
			}
			catch(System.Exception )
			{
			}
		}


		/// <summary>
		/// Downloads one page's links in order and stops on cancel, interrupt or site timeout. The
		/// timeout counts seconds since startTime, which resets each time a file is kept, so it
		/// measures the gap since the last saved image. Example: with 60, the loop stops once 61
		/// seconds pass without a new file; 0 turns it off.
		/// </summary>
		private bool HTTPDownload(ArrayList URLArray, string strDownloadPath, string referer, int recursiveLevel)
		{
			DateTime startTime = DateTime.Now;
			for(int i=0;i<URLArray.Count;i++)
			{
				if(m_cansel == true || m_interruptDL == true)
				{
					break;
				}


				DateTime nowTime = DateTime.Now;

				double spanTime = (nowTime - startTime).TotalSeconds;

				int t = (int)(spanTime);

				this.Invoke((MethodInvoker)delegate
				{
					this.SiteTimeoutCountLabel.Text = "" + t;
					this.SiteTimeoutCountLabel.Update();
				});

				int timeoutOfsite = int.Parse(SiteTimeoutTextBox.Text);
				if(timeoutOfsite > 0)
				{
					if(t > timeoutOfsite)
					{

						this.Invoke((MethodInvoker)delegate
						{
							this.statusTextBox.AppendText("画像のダウンロードがタイムアウトになりました。\r\n");
						});

						break;

					}
				}


				string strImageURL = (string)URLArray[i];
				// Links that look like pages are skipped: a trailing slash or .htm, .html, .xhtml,
				// compared case-sensitively.
				if(strImageURL.EndsWith("/")
					||strImageURL.EndsWith(".htm")
					||strImageURL.EndsWith(".html")
					||strImageURL.EndsWith(".xhtml"))
				{
					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.AppendText("Ignore : ");
						this.statusTextBox.AppendText(strImageURL);
						this.statusTextBox.AppendText("\r\n");
					});
				}
				else
				{

					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.AppendText("Download : ");
						this.statusTextBox.AppendText(strImageURL);
						this.statusTextBox.AppendText("\r\n");
					});
					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.Update();
					});

					string pathName = "";
					string mimetype = HTTPDownload(strImageURL, referer, strDownloadPath, ref pathName, recursiveLevel);

					// A null result, whether a failure or an already-recorded URL, is recorded so
					// that isAlreadyAccessed later keeps ProcessURL from retrying it as a page.
					if(mimetype == null)
					{
						insertAlreadyAccessedURL(strImageURL, recursiveLevel);
					}

					// Non-image links are recorded only in priority-only mode and only when they
					// lie outside the priority path, which keeps the crawl from following them.
					// All other non-image links stay unrecorded so recursion can visit them.
					if(isImage(mimetype) == false)
					{
						if(highPriorityPathTextBox.Text.Length>0)
						{
							String priorityPath = highPriorityPathTextBox.Text;
							if(priorityOnlyCheckBox.Checked == true)
							{
								if(strImageURL.StartsWith(priorityPath)==false)
								{
									insertAlreadyAccessedURL(strImageURL, recursiveLevel);
								}
							}
						}
					}
					else
					{
						// Small images have already been deleted by now, so preview, timer reset
						// and wait apply only to kept files.
						if(File.Exists(pathName))
						{
							startTime = DateTime.Now;	// 読めているものに対してのインターバル！

							if(previewCheckBox.Checked == true)
							{
								// The old preview image is disposed before it is replaced, which
								// releases the file it was loaded from; a load failure leaves the
								// preview empty.
								this.Invoke((MethodInvoker)delegate
								{
									previewPicture.WaitOnLoad = true;
									if(previewPicture.Image != null)
									{
										previewPicture.Image.Dispose();
									}
									previewPicture.Image = null;
									try
									{
										previewPicture.Image = new Bitmap(pathName);
										previewPicture.Invalidate();
									}
									catch(System.Exception )
									{
										previewPicture.Image = null;
									}


								});

							}
							if(DLWaitCheckBox.Checked == true)
							{
								int interval = int.Parse(DLIntervalTextBox.Text);
								// The box holds seconds: "3" sleeps the worker for 3000 ms.
								Thread.Sleep(1000*interval);
							}
						}
					}
				}
			}
            // Reset so that an interrupt affects only the page being downloaded.
            m_interruptDL = false;
			return true;
		}

		/// <summary>
		/// Builds the local file path for an image URL. It returns null for a null or empty URL, an
		/// unparsable URL, no segments, a missing extension when one is required, or an existing
		/// file under the "do not download" choice. The download path must already end with a
		/// forward slash.
		/// </summary>
		private string CreateDownloadFilename(string strImageURL, string strDownloadPath)
		{
			if(strImageURL == null) return null;
			if(strImageURL.Length==0) return null;

			Uri sourceURI = null;
			try
			{
				sourceURI = new Uri(strImageURL);
			}
			catch(Exception error)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("Failed to parse URI:" + sourceURI + "\r\n");
				});
				this.Invoke((MethodInvoker)delegate {
					this.statusTextBox.AppendText(error.Message+"\r\n");
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.Update();
				});
				return null;
			}
			Array paths = sourceURI.Segments;
			long cnt = paths.Length;

			if(cnt <= 0)
			{
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText("Segment was empty.\r\n");
				});
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.Update();
				});

				return null;
			}

			string fileName = (string)paths.GetValue(cnt-1);
			if(fileName.Length <= 0)
			{
				fileName = "empty_filename";
			}

			// Only a '.' somewhere in the last segment is checked: "photo.jpg" passes and "photo"
			// is ignored.
			if(needExtensionCheckBox.Checked == true && fileName.IndexOf('.') < 0)
			{
				string message = strImageURL+"：拡張子が無いので無視します。\r\n";
				this.Invoke((MethodInvoker)delegate
				{
					this.statusTextBox.AppendText(message);
				});
				return null;
			}

			string pathName = strDownloadPath;

			// Structure and flat modes mirror host and path; the example "<dl>/h_a_b/c.jpg"
			// matches the folder made in HTTPDownload. The third choice puts the bare file name
			// directly in the download folder.
			if(createDirectoryRadioButton.Checked || createFlatDirectoryRadioButton.Checked)
			{
				pathName += sourceURI.Host;// ドメイン名を付加

				for(int i=0;i<cnt;i++)
				{
					String tmpStr = (string)paths.GetValue(i);
					if(createFlatDirectoryRadioButton.Checked)
					{
						if(i<(cnt-2))
						{
							tmpStr = tmpStr.Replace("/","_");
						}
					}
					pathName += tmpStr;

				}
			}
			else
			{
				pathName += fileName;
			}

			if(File.Exists(pathName)==false)
			{
				return pathName;
			}

			// file exits
			if(ignoreConflictFileNameRadioButton.Checked)
			{
				// An existing file with "do not download" selected yields null, and HTTPDownload
				// saves nothing.
				return null;
			}
			if(overwriteConflictFileNameRadioButton.Checked)
			{
				return pathName;
			}

			// Rename mode inserts "_" and a five-digit counter before the extension. Example:
			// "c.jpg" exists, so "c_00000.jpg" is tried, then "c_00001.jpg". The base always comes
			// from the original path, and past 99999 the counter just grows wider.
			int num = 0;

			string newFileName = pathName;
			while(File.Exists(newFileName))
			{
				FileInfo fi = null;
				try
				{
					fi = new FileInfo(pathName);
				}
				catch (System.Exception error)
				{
					string mes = error.Message;
					this.Invoke((MethodInvoker)delegate
					{
						this.statusTextBox.AppendText(mes+"\r\n");
					});

					// ここに来てはいけない
					return null;
				}

				string extensionStr = fi.Extension;


				int len = pathName.Length;

				string tmpStr = pathName.Substring(0, len-extensionStr.Length);

				String appStr = ""+num;
				appStr=appStr.PadLeft(5,'0');

				newFileName = tmpStr;
				newFileName+="_";
				newFileName+=appStr;
				newFileName+=extensionStr;

				num++;

			}

			pathName = newFileName;

			return pathName;
		}		

		private string CreateLinkURL(string href, string referer)
		{

			string lowerHref = href.ToLower();
            if (lowerHref.StartsWith("javascript")
				|| lowerHref.EndsWith(".xml")
				|| lowerHref.EndsWith(".css")
				|| lowerHref.EndsWith(".rss")
				|| lowerHref.EndsWith(".rdf")
				|| lowerHref.EndsWith(".pdf")
				|| lowerHref.EndsWith(".js")
                )
                return null;


			Uri testUri = null;
			try
			{
				// Relative hrefs throw here; the exception is ignored, and they are resolved
				// against the referer below.
				testUri = new Uri(href);

			}
			catch(Exception )
			{
			}

			if(testUri != null)
			{
				if(testUri.IsAbsoluteUri == true && testUri.IsFile == false)
				{
					return href;
				}
			}


			Uri referUri = new Uri(referer);

			Uri resultURI;

			// TryCreate returns false when the pair cannot form a URI, and the link is then
			// dropped.
			bool parsed = Uri.TryCreate(referUri, href, out resultURI);
			if(!parsed)
			{
				return null;
			}

			return resultURI.AbsoluteUri;
		}




		/// <summary>
		/// Returns true whether or not a folder was chosen; only OK updates the text box.
		/// </summary>
		private bool DoSelectDownloadFolder()
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();

			dialog.Description = "フォルダを指定してください。";

			dialog.RootFolder = Environment.SpecialFolder.Desktop;
			dialog.SelectedPath = @"C:\";
			dialog.ShowNewFolderButton = true;

			if(dialog.ShowDialog(this) == DialogResult.OK)
			{
				DownloadPathTextBox.Text = dialog.SelectedPath;
			}

			
			return true;
		}

		private void ignoreSmallPictureCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The size boxes are usable only while small-image deletion is on.
			if(ignoreSmallPictureCheckBox.Checked == true)
			{
				minimumSizeWidth.Enabled = true;
				minimumSizeHeight.Enabled = true;
			}
			else
			{
				minimumSizeWidth.Enabled = false;
				minimumSizeHeight.Enabled = false;
			}
		}

		private void DLWaitCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The interval box is usable only while the wait option is on.
			if(DLWaitCheckBox.Checked == true)
			{
				DLIntervalTextBox.Enabled = true;
			}
			else
			{
				DLIntervalTextBox.Enabled = false;
			}
		}

		private void canselButton_Click(object sender, System.EventArgs e)
		{

			// Cancel only sets the flag after confirmation. The worker notices it at its next
			// check and unwinds; the controls come back when DoStart finishes.
			DialogResult ret = MessageBox.Show("キャンセルしますか？","確認",MessageBoxButtons.YesNo);
			if(ret != DialogResult.Yes)
				return;
			m_cansel = true;

			// Disabled so the request cannot be repeated while the worker unwinds.
			canselButton.Enabled = false;
		}

		private void previewCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turning preview off disposes the shown image, releasing its file.
			if(previewCheckBox.Checked == false)
			{
				if(previewPicture.Image != null)
				{
					previewPicture.Image.Dispose();
				}
				previewPicture.Image = null;
			}

		}

        private void 設定保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the current settings to a file the user picks; the menu holding this item is
            // disabled during a crawl.
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.RestoreDirectory = true;
            saveDialog.FileName = "setting.xml";
            saveDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";

            DialogResult res = saveDialog.ShowDialog();
            if (res != DialogResult.OK)
            {
                return;
            }
            string fileName = saveDialog.FileName;
            saveDialog.Dispose();
            // A false result covers both open and serialization failures.
            bool result = SaveSettingXML(fileName);
            if (!result)
            {
                MessageBox.Show("ファイルを保存できませんでした。");
            }
        }

        private void 設定読込ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads a chosen settings file into the controls; m_setting is replaced only when
            // loading succeeds.
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.RestoreDirectory = true;
            openDialog.FileName = "setting.xml";
            openDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";

            DialogResult res = openDialog.ShowDialog();
            if (res != DialogResult.OK)
            {
                return;
            }
            string fileName = openDialog.FileName;
            openDialog.Dispose();

            CSMDownSetting loadedSetting = LoadSettingXML(fileName);
            if (loadedSetting == null)
            {
                MessageBox.Show("読み込みに失敗しました。");
                return;
            }
            m_setting = loadedSetting;
            ApplySetting(m_setting);
        }

        private void CSMDown_ClientSizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the window and any live browser form, leaving only the tray icon.
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyIcon1.Visible = true;
                if (m_BrowserForm != null)
                {
                    if (m_BrowserForm.IsDisposed == false)
                    {
                        m_BrowserForm.Hide();
                    }
                }
            }

        }

        /// <summary>
        /// Restores the window and browser form from the tray icon.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Visible = true;
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
            if (m_BrowserForm != null)
            {
                if (m_BrowserForm.IsDisposed == false)
                {
                    m_BrowserForm.Show();
                }
            }
            this.Focus();
        }

        private void 閉じるToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so it is refused during a crawl.
            DoClose();
        }

        /// <summary>
        /// Only digits and backspace (code 8) get through; e.Handled drops any other key. Pasted
        /// text does not pass through here.
        /// </summary>
        private void TextBox_KeyPress_OnlyNumerics(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8)
            {
                // backspace は許可
                return;
            }

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //飛ばす（数値以外不許可）;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Normalizes numeric boxes by stripping leading zeros and turning empty text into "0".
        /// Example: "007" becomes "7", and "000" or "" becomes "0".
        /// </summary>
        private void TextBox_TextChanged_OnlyNumerics(object sender, EventArgs e)
        {
            string text = ((TextBox)sender).Text;

            //先頭の0は削除していく
            char[] chars = { '0' };
            text = text.TrimStart(chars);
            if (text.Length <= 0)
            {
                //0しかなければ「0」
                text = "0";
            }

            int setValue = 0;
            try
            {
                setValue = int.Parse(text);
            }
            catch
            {
                setValue = 0;
            }
            if (setValue < 0)
            {
                text = "" + setValue;
            }
            ((TextBox)sender).Text = text;

        }

        /// <summary>
        /// Sets the flag that stops the current page's downloads, after an optional confirmation.
        /// </summary>
        private void InterruptDLButton_Click(object sender, EventArgs e)
        {
            if (InterruptCheck.Checked)
            {
                DialogResult ret = MessageBox.Show("処理中のサイトをキャンセルしますか？", "確認", MessageBoxButtons.YesNo);
                if (ret != DialogResult.Yes)
                    return;
            }
            m_interruptDL = true;
        }

        /// <summary>
        /// Opens the URL shown in the status strip in the system's default handler. Only absolute
        /// http or https URIs are passed to Process.Start.
        /// </summary>
        private void statusStrip_DoubleClick(object sender, EventArgs e)
        {
            string urlStr = "";
            try
            {
                urlStr = ((StatusStrip)sender).Items[0].Text;
            }
            catch
            {
                urlStr = "";
            }
            if (urlStr.Length <= 0)
            {
                return;
            }
            Uri openUri;
            if (!Uri.TryCreate(urlStr, UriKind.Absolute, out openUri)
                || (openUri.Scheme != Uri.UriSchemeHttp && openUri.Scheme != Uri.UriSchemeHttps))
            {
                MessageBox.Show("ブラウザを開けませんでした。\r\n[" + urlStr + "]");
                return;
            }
            try
            {
                Process.Start(urlStr);

            }
            catch
            {
                MessageBox.Show("ブラウザを開けませんでした。\r\n[" + urlStr + "]");
            }

        }

        /// <summary>
        /// Focuses the browser form if it is still alive; otherwise it opens a new one at the URL
        /// from the status strip, or at "" if none can be read. ProcessURL then navigates it to
        /// each page.
        /// </summary>
        private void ViewBrowser_Click(object sender, EventArgs e)
        {
            if (m_BrowserForm != null)
            {
                if (m_BrowserForm.IsDisposed==false)
                {
                    m_BrowserForm.Focus();
                    return;
                }
                else
                {
                    m_BrowserForm = null;
                }
            }

            string urlStr;

            try
            {
                urlStr = statusStrip.Items[0].Text;
            }
            catch
            {
                urlStr = "";
            }
            m_BrowserForm = new BrowserForm();
            m_BrowserForm.Show();
            m_BrowserForm.Navigate(urlStr);
            m_BrowserForm.Size = new Size(1024, 768);

        }
	}
}
