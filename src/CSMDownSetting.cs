/*
 * Holds the downloader's settings as one serializable object: each option is a public get/set
 * property over a private field, and the field initializer supplies its default. The constructor
 * is empty, so a new instance always starts from those initializer values. No setter validates,
 * clamps or cross-checks anything; each stores exactly the value it is given, including null for
 * the string options. Because the class is marked Serializable, runtime serializers that honour
 * that attribute work on the private fields, so renaming a field changes the serialized form.
 */
using System;

//------------------------------------
//   ダウンロード設定クラス
//------------------------------------

namespace CSMDown
{
    /// <summary>
    /// ダウンロード設定クラス
    /// </summary>
    [Serializable]
    public class CSMDownSetting
    {
        /// <summary>
        /// ダウンロード設定クラス
        /// </summary>
        public CSMDownSetting() { }

        /// <summary>
        /// The initial URL applies only until a caller assigns one. The setter does not check the
        /// format, so any string, even an empty one or null, is kept as given.
        /// </summary>
        private string m_URL = "http://www.google.com";
        /// <summary>
        /// ダウンロードするサイトのURL
        /// </summary>
        public string URL
        {
            get { return m_URL; }
            set { m_URL = value; }
        }

        private bool m_OnlyLink = true;
        /// <summary>
        /// リンク先のみをダウンロード
        /// </summary>
        public bool OnlyLink
        {
            get { return m_OnlyLink; }
            set { m_OnlyLink = value; }
        }

        /// <summary>
        /// HighPriorityPath, StartLink and EndLink all start as empty strings rather than null.
        /// Callers that read them before anything is assigned therefore get a non-null value.
        /// </summary>
        private string m_HighPriorityPath = "";
        /// <summary>
        /// 優先処理するパス
        /// </summary>
        public string HighPriorityPath
        {
            get { return m_HighPriorityPath; }
            set { m_HighPriorityPath = value; }
        }

        private string m_StartLink = "";
        /// <summary>
        /// スタートリンク文字列
        /// </summary>
        public string StartLink
        {
            get { return m_StartLink; }
            set { m_StartLink = value; }
        }

        private string m_EndLink = "";
        /// <summary>
        /// エンドリンク文字列
        /// </summary>
        public string EndLink
        {
            get { return m_EndLink; }
            set { m_EndLink = value; }
        }

        /// <summary>
        /// The default is the root of drive C, written as a verbatim literal so the backslash needs
        /// no escaping. The setter does not add or strip a trailing separator.
        /// </summary>
        private string m_DownloadPath = @"C:\";
        /// <summary>
        /// ダウンロードパス
        /// </summary>
        public string DownloadPath
        {
            get { return m_DownloadPath; }
            set { m_DownloadPath = value; }
        }

        /// <summary>
        /// The three conflict flags are separate booleans. With the defaults, only ConflictRename
        /// is true. This class does not apply the precedence described in the remarks, and it does
        /// not stop two or three of the flags from being true at the same time. Code that reads
        /// them has to resolve that case itself.
        /// </summary>
        private bool m_ConflictNoDownLoad = false;
        /// <summary>
        /// 同名のファイルがある場合ダウンロードを行わない
        /// </summary>
        /// <remarks>ConflictRenameと同時にTrueにした時にConflictRenameを優先する</remarks>
        public bool ConflictNoDownLoad
        {
            get { return m_ConflictNoDownLoad; }
            set { m_ConflictNoDownLoad = value; }
        }

        /// <summary>
        /// This flag defaults to true, so name collisions use the rename behaviour unless a caller
        /// switches it off.
        /// </summary>
        private bool m_ConflictRename = true;
        /// <summary>
        /// 同名のファイルがある場合ファイル名を変更してダウンロード
        /// </summary>
        public bool ConflictRename
        {
            get { return m_ConflictRename; }
            set { m_ConflictRename = value; }
        }

        private bool m_ConflictOverWrite = false;
        /// <summary>
        /// 同名のファイルがある場合上書きを行う
        /// </summary>
        /// <remarks>ConflictRenameと同時にTrueにした時にConflictRenameを優先する</remarks>
        public bool ConflictOverWrite
        {
            get { return m_ConflictOverWrite; }
            set { m_ConflictOverWrite = value; }
        }

        private bool m_DLTargetDirectory = false;
        /// <summary>
        /// 同名のディレクトリが存在する場合ダウンロードしない
        /// </summary>
        public bool DLTargetDirectory
        {
            get { return m_DLTargetDirectory; }
            set { m_DLTargetDirectory = value; }
        }

        private bool m_DLTargetFlatDir = false;
        /// <summary>
        /// ダウンロードディレクトリをフラットにする
        /// </summary>
        public bool DLTargetFlatDir
        {
            get { return m_DLTargetFlatDir; }
            set { m_DLTargetFlatDir = value; }
        }

        private bool m_DLTargetBeta = true;
        /// <summary>
        /// 拡張子なしのファイルはダウンロードしない
        /// </summary>
        public bool DLTargetBeta
        {
            get { return m_DLTargetBeta; }
            set { m_DLTargetBeta = value; }
        }

        /// <summary>
        /// The recursion depth starts at 0. As a plain int it also accepts negative values, because
        /// the setter has no range check.
        /// </summary>
        private int m_RecursiveMax = 0;
        /// <summary>
        /// 再帰の深さ
        /// </summary>
        public int RecursiveMax
        {
            get { return m_RecursiveMax; }
            set { m_RecursiveMax = value; }
        }

        private bool m_DeleteSmall = true;
        /// <summary>
        /// 指定サイズより小さい画像ファイルの削除を行うか
        /// </summary>
        public bool DeleteSmall
        {
            get { return m_DeleteSmall; }
            set { m_DeleteSmall = value; }
        }

        private bool m_DownloadOnlyExtension = true;
        /// <summary>
        /// デフォルトで選択されているファイル形式以外を取得するか
        /// </summary>
        public bool DownloadOnlyExtension
        {
            get { return m_DownloadOnlyExtension; }
            set { m_DownloadOnlyExtension = value; }
        }

        /// <summary>
        /// SmallWidth (320) and SmallHeight (240) are the thresholds that go with DeleteSmall. Each
        /// is stored on its own, so changing one does not change the other. Zero or negative values
        /// are accepted unchanged.
        /// </summary>
        private int m_SmallWidth = 320;
        /// <summary>
        /// 指定サイズより小さい画像ファイルの削除の横幅
        /// </summary>
        public int SmallWidth
        {
            get { return m_SmallWidth; }
            set { m_SmallWidth = value; }
        }

        private int m_SmallHeight = 240;
        /// <summary>
        /// 指定サイズより小さい画像ファイルの削除の縦幅
        /// </summary>
        public int SmallHeight
        {
            get { return m_SmallHeight; }
            set { m_SmallHeight = value; }
        }

        /// <summary>
        /// ViewWait is a boolean switch and ViewInterval (default 1) is a separate number. Setting
        /// one does not affect the other.
        /// </summary>
        private bool m_ViewWait = true;
        /// <summary>
        /// 表示間隔
        /// </summary>
        public bool ViewWait
        {
            get { return m_ViewWait; }
            set { m_ViewWait = value; }
        }

        private int m_ViewInterval = 1;
        /// <summary>
        /// 表示間隔
        /// </summary>
        public int ViewInterval
        {
            get { return m_ViewInterval; }
            set { m_ViewInterval = value; }
        }

        private bool m_PrioritySameDomain = true;
        /// <summary>
        /// 同じドメインを優先する
        /// </summary>
        public bool PrioritySameDomain
        {
            get { return m_PrioritySameDomain; }
            set { m_PrioritySameDomain = value; }
        }

        private bool m_Preview = true;
        /// <summary>
        /// プレビュー表示を行うか
        /// </summary>
        public bool Preview
        {
            get { return m_Preview; }
            set { m_Preview = value; }
        }

        private bool m_InterruptCheck = true;
        /// <summary>
        /// 中断チェックを行うか
        /// </summary>
        public bool InterruptCheck
        {
            get { return m_InterruptCheck; }
            set { m_InterruptCheck = value; }
        }

        /// <summary>
        /// The summary gives this timeout in seconds, and it defaults to 0. The value is stored
        /// without any lower or upper bound.
        /// </summary>
        private int m_SiteTimeout = 0;
        /// <summary>
        /// サイトの接続タイムアウトまでの秒数
        /// </summary>
        public int SiteTimeout
        {
            get { return m_SiteTimeout; }
            set { m_SiteTimeout = value; }
        }
    }
}
