/*
 * Form tests that need no server. They check that settings move between the XML file and the
 * controls, that number fields filter input, that check boxes enable their fields, and how the
 * status bar and tray icon react. Events with no public trigger are raised by calling the
 * control's non-public On methods through reflection. Modal windows are answered by Dialogs. Each
 * test runs in the temporary folder FormTest creates, with SETTING_XML pointing inside it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace CSMDown.Tests
{
	public class FormTests : FormTest
	{
		/// <summary>
		/// The method is looked up by name and by the argument's exact runtime type, for example
		/// OnKeyPress with KeyPressEventArgs. The loop moves to base types only while the lookup
		/// finds nothing on the current type.
		/// </summary>
		private static void Raise(object target, string method, object argument)
		{
			Type type = target.GetType();
			MethodInfo info = null;
			while (info == null)
			{
				info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { argument.GetType() }, null);
				type = type.BaseType;
			}
			info.Invoke(target, new object[] { argument });
		}

		[Fact]
		public void LoadAppliesTheSettingXml()
		{
			// A RecursiveMax that is not a number still lets the form open, with the level field
			// at 0.
			File.WriteAllText(CSMDown.SETTING_XML, "<CSMDownSetting><RecursiveMax>abc</RecursiveMax></CSMDownSetting>");
			Open();
			Assert.Equal("0", Get<TextBox>("recursiveLevelTextBox").Text);
			m_form.Close();

			// The file is written with the same XmlSerializer type the form reads. DLTargetBeta
			// false with DLTargetDirectory true selects the directory-structure radio button.
			CSMDownSetting setting = new CSMDownSetting();
			setting.URL = "http://127.0.0.1/start.html";
			setting.DownloadPath = m_temp;
			setting.RecursiveMax = 3;
			setting.OnlyLink = false;
			setting.DLTargetBeta = false;
			setting.DLTargetDirectory = true;
			using (FileStream fs = new FileStream(CSMDown.SETTING_XML, FileMode.Create))
			{
				new XmlSerializer(typeof(CSMDownSetting)).Serialize(fs, setting);
			}

			Open();

			Assert.Equal("http://127.0.0.1/start.html", Get<TextBox>("URLTextBox").Text);
			Assert.Equal(m_temp, Get<TextBox>("DownloadPathTextBox").Text);
			Assert.Equal("3", Get<TextBox>("recursiveLevelTextBox").Text);
			Assert.False(Get<CheckBox>("onlyLinkCheckBox").Checked);
			Assert.True(Get<RadioButton>("createDirectoryRadioButton").Checked);
		}

		[Fact]
		public void SettingsWrittenWhenTheWindowClosesComeBackAtTheNextLoad()
		{
			Open();
			Get<TextBox>("URLTextBox").Text = "http://127.0.0.1/a.html";
			Get<TextBox>("highPriorityPathTextBox").Text = "http://127.0.0.1/a/";
			Get<TextBox>("minimumSizeWidth").Text = "100";
			Get<RadioButton>("createFlatDirectoryRadioButton").Checked = true;
			Get<RadioButton>("overwriteConflictFileNameRadioButton").Checked = true;
			Get<CheckBox>("DLWaitCheckBox").Checked = true;
			// Closing the window saves the settings, so the second Open reads back what the first
			// one left.
			Click("CloseButton");
			Assert.True(m_form.IsDisposed);

			Open();

			Assert.Equal("http://127.0.0.1/a.html", Get<TextBox>("URLTextBox").Text);
			Assert.Equal("http://127.0.0.1/a/", Get<TextBox>("highPriorityPathTextBox").Text);
			Assert.Equal("100", Get<TextBox>("minimumSizeWidth").Text);
			Assert.True(Get<RadioButton>("createFlatDirectoryRadioButton").Checked);
			Assert.True(Get<RadioButton>("overwriteConflictFileNameRadioButton").Checked);
			Assert.True(Get<CheckBox>("DLWaitCheckBox").Checked);
		}

		[Fact]
		public void FileMenuSavesAndLoadsASettingsFile()
		{
			string file = Path.Combine(m_temp, "saved.xml");
			Open();
			ToolStripMenuItem menu = (ToolStripMenuItem)Get<MenuStrip>("MainMenu").Items[0];
			Get<TextBox>("URLTextBox").Text = "http://127.0.0.1/saved.html";
			// The save dialog proposes setting.xml, and FileName replaces that text with the
			// chosen path before Save is pressed.
			using (Dialogs dialogs = new Dialogs().Press("Save", Dialogs.FileName(file)))
			{
				menu.DropDownItems["設定保存ToolStripMenuItem"].PerformClick();
			}
			Assert.True(File.Exists(file));

			Get<TextBox>("URLTextBox").Text = "changed";
			using (Dialogs dialogs = new Dialogs().Press("Open", Dialogs.FileName(file)))
			{
				menu.DropDownItems["設定読込ToolStripMenuItem"].PerformClick();
			}

			Assert.Equal("http://127.0.0.1/saved.html", Get<TextBox>("URLTextBox").Text);

			string unwritable = Path.Combine(m_temp, "missing", "saved.xml");
			// The folder in this path does not exist. The first recorded message is the save
			// dialog's own title and is skipped; the two error boxes that follow are each answered
			// OK.
			using (Dialogs dialogs = new Dialogs().Press("Save", Dialogs.FileName(unwritable)).Press("OK").Press("OK"))
			{
				menu.DropDownItems["設定保存ToolStripMenuItem"].PerformClick();
				Assert.Equal(new[] { "ファイルを開けませんでした。", "ファイルを保存できませんでした。" }, dialogs.Messages.Skip(1));
			}
			string broken = Path.Combine(m_temp, "broken.xml");
			// Truncated XML fails to load, and the URL field keeps its earlier value.
			File.WriteAllText(broken, "<CSMDownSetting><URL>");
			using (Dialogs dialogs = new Dialogs().Press("Open", Dialogs.FileName(broken)).Press("OK"))
			{
				menu.DropDownItems["設定読込ToolStripMenuItem"].PerformClick();
				Assert.Equal(new[] { "読み込みに失敗しました。" }, dialogs.Messages.Skip(1));
			}
			Assert.Equal("http://127.0.0.1/saved.html", Get<TextBox>("URLTextBox").Text);
		}

		[Fact]
		public void ReferButtonPutsTheChosenFolderIntoTheDownloadPath()
		{
			Open();
			Get<TextBox>("DownloadPathTextBox").Text = "before";
			// Cancelling the folder dialog leaves the path field untouched.
			using (Dialogs dialogs = new Dialogs().Press("Cancel"))
			{
				Click("DownloadPathReferButton");
			}
			Assert.Equal("before", Get<TextBox>("DownloadPathTextBox").Text);

			string chosen = null;
			// OK is pressed after selecting the tree's first node, so the path field must end in
			// that node's name.
			using (Dialogs dialogs = new Dialogs().Press("OK", dialog =>
			{
				TreeView tree = dialog.Controls.OfType<TreeView>().First();
				tree.SelectedNode = tree.Nodes[0];
				chosen = tree.SelectedNode.Text;
			}))
			{
				Click("DownloadPathReferButton");
			}
			Assert.Equal(chosen, Path.GetFileName(Get<TextBox>("DownloadPathTextBox").Text));
		}

		[Fact]
		public void NumberFieldsTakeDigitsOnlyAndDropLeadingZeros()
		{
			Open();
			TextBox level = Get<TextBox>("recursiveLevelTextBox");

			// Setting Text directly is filtered too: "007" becomes "7", and an empty value becomes
			// "0".
			level.Text = "007";
			Assert.Equal("7", level.Text);
			level.Text = "";
			Assert.Equal("0", level.Text);

			// Letters are marked Handled, so they never reach the box. Digits and backspace (char
			// 8) pass through.
			KeyPressEventArgs letter = new KeyPressEventArgs('a');
			KeyPressEventArgs digit = new KeyPressEventArgs('5');
			KeyPressEventArgs backspace = new KeyPressEventArgs((char)8);
			Raise(level, "OnKeyPress", letter);
			Raise(level, "OnKeyPress", digit);
			Raise(level, "OnKeyPress", backspace);
			Assert.True(letter.Handled);
			Assert.False(digit.Handled);
			Assert.False(backspace.Handled);
		}

		[Fact]
		public void CheckBoxesEnableTheirFieldsAndUntickingPreviewClearsIt()
		{
			Open();
			CheckBox small = Get<CheckBox>("ignoreSmallPictureCheckBox");
			CheckBox wait = Get<CheckBox>("DLWaitCheckBox");

			// Each check box enables its fields only while it is ticked.
			small.Checked = false;
			Assert.False(Get<TextBox>("minimumSizeWidth").Enabled);
			Assert.False(Get<TextBox>("minimumSizeHeight").Enabled);
			small.Checked = true;
			Assert.True(Get<TextBox>("minimumSizeWidth").Enabled);
			Assert.True(Get<TextBox>("minimumSizeHeight").Enabled);
			wait.Checked = true;
			Assert.True(Get<TextBox>("DLIntervalTextBox").Enabled);
			wait.Checked = false;
			Assert.False(Get<TextBox>("DLIntervalTextBox").Enabled);

			// An image put into the preview by hand is removed as soon as the preview is unticked.
			Get<PictureBox>("previewPicture").Image = new Bitmap(4, 4);
			Get<CheckBox>("previewCheckBox").Checked = false;
			Assert.Null(Get<PictureBox>("previewPicture").Image);
		}

		[Fact]
		public void StatusBarDoubleClickRefusesWhatIsNotAnHttpUrl()
		{
			Open();
			StatusStrip strip = Get<StatusStrip>("statusStrip");
			// An ftp URL is refused. The error box shows it in brackets on a new line.
			strip.Items[0].Text = "ftp://127.0.0.1/file";

			using (Dialogs dialogs = new Dialogs().Press("OK"))
			{
				Raise(strip, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal("ブラウザを開けませんでした。\r\n[ftp://127.0.0.1/file]", Assert.Single(dialogs.Messages));
			}
		}

		[Fact]
		public void TrayIconBringsTheWindowBackAndItsMenuClosesTheProgram()
		{
			Open();
			// The tray icon is a private field, so it is read by reflection.
			NotifyIcon icon = (NotifyIcon)typeof(CSMDown).GetField("notifyIcon1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_form);
			m_form.Hide();

			// A double click on the icon shows the hidden window in normal state. The first item
			// of the icon's menu closes the program and disposes the form.
			Raise(icon, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			Assert.True(m_form.Visible);
			Assert.Equal(FormWindowState.Normal, m_form.WindowState);

			icon.ContextMenuStrip.Items[0].PerformClick();
			Assert.True(m_form.IsDisposed);
		}
	}
}
