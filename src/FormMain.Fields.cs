/*
 * Holds FormMain's shared settings as public statics and enums: connection timeouts and wait
 * times, flags and counters for re-shooting, restarts and bulk parameter writes, mask and display
 * limits, and debug and demo switches.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace InstallTool {
    public partial class FormMain : Form {
        // メインスレッド待ち時間
        public static int MainThreadWaitTime = 0;
        // TCP接続タイムアウト（初回）
        public static int SocketConnectInitialTimeout = 0;
        /// <summary>
        /// Starts at 0 like the other timeouts here; as a public static, any code can assign it.
        /// </summary>
        public static int SocketConnectTimeout = 0;
        // TCP接続タイムアウト（確認時）
        public static int SocketConnectCheckTimeOut = 0;
        // TCP受信タイムアウト
        public static int SocketResponseTimeout = 0;
        // 接続中フラグ
        public static int SetImageConnectingFlg;
        // 再撮影フラグ
        public static int ReShootingImageFlg;
        // 再撮影待ち総合時間
        public static int ReShootingImageWaitTime;
        // 再撮影待ちカウント
        public static int ReShootingImageWaitCount;
        // 再起動(ネットワーク)フラグ
        public static int ReBootNetworkFlg;
        // 再起動待ち総合時間
        public static int ReBootNetworkWaitTime;
        // 再起動待ちカウント
        public static int ReBootNetworkWaitCount;
        // 再起動(パラメータ)フラグ
        public static int ReBootParameterFlg;
        // 再起動待ち総合時間
        public static int ReBootParameterWaitTime;
        // 再起動待ちカウント
        public static int ReBootParameterWaitCount;
        //プログレスバー更新時間
        public static int ProgressBarWaitTime;
        //パラメータ一括書き込み時間
        public static int BulkParameterWaitTime;
        //パラメータ一括書き込みのカウント
        public static int BulkParameterWaitCount;

        // マスクサイズ(最小値)
        public static int MASK_MIN = 0;
        // マスクサイズ(最大値) Xの最大値（0～719）
        public static int MASK_MAX = 719;
        // マスクサイズ 描画サイズ
        public static int IMAGE_DISP_WIDTH = 720;
        /// <summary>
        /// The 720×720 display size gives coordinates 0–719, the MASK_MIN to MASK_MAX range that
        /// Command.GetMaskRange also accepts.
        /// </summary>
        public static int IMAGE_DISP_HEIGHT = 720;
        // デバッグモード
        public static bool IsDebug = false;
        // デバッグモード時のIPアドレス
        public static string DebugIP = string.Empty;
        // 追加ボタンで登録するIPアドレス
        public static string DefaultIP = string.Empty;
        // デモモード
        public static bool IsDemo = false;

        /// <summary>
        /// None = -1 lies outside the three real modes, so it can mark a mode that is not set.
        /// </summary>
        private enum EnumBaseActionMode { None = -1, Default = 0, Meeting = 1, Passway = 2 };
        /// <summary>
        /// Each value equals the number in its name, so it can be used directly as a panel count.
        /// </summary>
        public enum EnumPanelDivisionCount { Division1 = 1, Division4 = 4, Division9 = 9 };
        // XML保存対象
        private enum SaveXMLKbn {Both = 0, MachineList, Parameter} ;
    }
}
