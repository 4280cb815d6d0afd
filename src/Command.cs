/*
 * Talks a binary request/reply protocol with one device over a Socket, one public method per
 * command. Each request starts with 0xFE, a command code and a two-byte big-endian payload length;
 * SendReceive sends it, logs request and reply, and reads a reply whose second byte is the result
 * code and whose payload starts at offset 6. Most commands answer a NACK (0x80) by calling
 * ReleasePowerSaving and, if that succeeds, resending once with a fresh buffer; the network, host,
 * PIR and system-reset commands do not retry. Multi-byte fields travel big-endian and are unpacked
 * by GetByteToInt, and GetImage adds Blowfish decryption and a 1024×1024 remapping.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace InstallTool {
	public class Command {
        // 画像(最終形) : 一辺の大きさ
        public static int IMAGE_EXPAND_SIZE = 1024;

        // NORMAL
        public static int NORMAL = 0;
        // NACK
        public static int NACK = 128;
        // ERROR
        public static int ERROR = 224;
        // ERROR_CONNECT
        public static int ERROR_CONNECT = 225;
        // ERROR_TIMEOUT
        public static int ERROR_TIMEOUT = 226;
        // ERROR_MALFUNCTION
        public static int ERROR_MALFUNCTION = 227;
        // ERROR_IMAGE
        public static int ERROR_IMAGE = 228;
        // ERROR_LED
        public static int ERROR_LED = 229;
        // ERROR_DETECT
        public static int ERROR_DETECT = 230;
        // ERROR_NETWORK
        public static int ERROR_NETWORK = 231;
        // ERROR_PARAMETER
        public static int ERROR_PARAMETER = 232;
        // ERROR_CUSTOM
        public static int ERROR_CUSTOM = 233;
        // ERROR_NETWORK_SEARCH
        public static int ERROR_NETWORK_SEARCH = 234;

        /// <summary>
        /// Connection every command goes through; the constructor reads its IP and Port for the log
        /// file name, so it cannot be null.
        /// </summary>
        private Socket _socket;
        // 通信ログ出力用インスタンス
        private Logger _commandLogger;

        private object _lockObject = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="socket">Socket</param>
        public Command(Socket socket) {
            this._socket = socket;

            // Logs go under Log/Command in the process's current directory, so they follow the
            // working directory.
            string pathFolder = string.Format("{0}/Log/Command", Directory.GetCurrentDirectory());
            // The name joins the date as yyyyMMdd with the device IP and port, giving one log file
            // per device per day.
            string fileName = string.Format("command_{0}_{1}_{2}.log",
                DateTime.Now.ToString("yyyyMMdd"), this._socket.IP, this._socket.Port.ToString());

            // 通信ログ出力用インスタンス
            this._commandLogger = new Logger();
            this._commandLogger.SetFilePath(pathFolder, fileName);
        }

        /// <summary>
        /// Performs one exchange: clears earlier received data, sends the command, logs it, then
        /// reads a reply of the length given by data's current size and returns its result code.
        /// data is replaced by whatever ReceiveData returns, which may be shorter than requested;
        /// that is why callers rebuild the buffer before resending. command needs at least four
        /// bytes for the logging step.
        /// </summary>
        private int SendReceive(byte[] command, ref byte[] data) {
            this._socket.ResetData();
            this._socket.SendData(command);

            // 以下のコマンドは先頭4バイトのみログに残す
            if (command[1] == 0x82 || command[1] == 0x6c || command[1] == 0x74
                || command[1] == 0x73 || command[1] == 0xaf)
            {
                // For these five codes only the four header bytes (marker, code, length) are
                // logged, leaving out the fixed eight-byte sequence and any payload that follow.
                byte[] cmdbyData = new byte[4];
                //配列にコピー
                Array.Copy(command, cmdbyData, 4);
                this._commandLogger.WriteCommandLog("[Request] ", cmdbyData);
            }
            else
            {
                this._commandLogger.WriteCommandLog("[Request] ", command);
            }


            // The expected length comes from the caller's buffer size, e.g. 26 for GetVersion or 6
            // for a plain acknowledgement.
            data = this._socket.ReceiveData(data.Length);
            int response = this.GetResponseCode(data);

            // Image replies are not logged in full: a one-byte reply is written whole, anything
            // longer only as its first six bytes, the header before width and height.
            if (command[1] == 0x82) {
                //画像データはログに残さず、先頭6バイトのみ保存する
                if (data.Length == 1)
                {        
                this._commandLogger.WriteCommandLog("[Response]", data);
                }
                else
                {
                byte[] resbyData = new byte[6];          
                Array.Copy(data, resbyData, 6);
                this._commandLogger.WriteCommandLog("[Response]", resbyData);
                }
            } else {
                this._commandLogger.WriteCommandLog("[Response]", data);
            }

            return response;
        }

        /// <summary>
        /// The result code is the second reply byte, so a six-byte reply whose second byte is 0x80
        /// gives 128 (NACK); any reply under six bytes, including an empty one, counts as
        /// ERROR_TIMEOUT because the header is incomplete.
        /// </summary>
        private int GetResponseCode(byte[] data) {
            int response = -1;
            if (data.Length >= 6) {
                response = data[1];
            } else {
                // 本体停止
                response = ERROR_TIMEOUT;
            }

            return response;
        }

        /// <summary>
        /// バイト配列の要素から指定された数を読み取り、32ビット符号付き整数に変換して返す。
        /// </summary>
        /// <param name="data">バイト配列</param>
        /// <param name="start">データの開始位置</param>
        /// <param name="length">データ長</param>
        /// <returns>32ビット符号付き整数</returns>
        private int GetByteToInt(byte[] data, int start, int length) {
            // Fields are read big-endian and reversed into little-endian order for BitConverter,
            // which matches only on a little-endian machine; unused high bytes stay zero. Lengths
            // other than 1, 2 and 4 leave the array all zero and return 0.
            byte[] bytes = new byte[4];

            switch (length) {
            case 1:
                bytes = new byte[]{data[start], 0x00, 0x00, 0x00};
                break;
            case 2:
                // Example: data[start] = 0x01, data[start+1] = 0x2C becomes {0x2C, 0x01, 0, 0},
                // i.e. 0x012C = 300; two-byte values are always 0–65535.
                bytes = new byte[]{ data[start + 1], data[start], 0x00, 0x00};
                break;
            case 4:
                // A four-byte field with its top bit set comes out negative, e.g. FF FF FF FF
                // gives -1.
                bytes = new byte[] { data[start + 3], data[start + 2], data[start + 1], data[start] };
                break;
            }

            return BitConverter.ToInt32(bytes, 0);
        }

        /// <summary>
        /// バージョン情報取得
        /// </summary>
        /// <param name="strVersion">バージョン情報</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetVersion(ref string strVersion) {
            // コマンド(送信)を作成
            var byCommand = new byte[] {(byte)0xFE, 0x00, 0x00, 0x00};
            // The 26-byte reply holds the 6-byte header, a 12-byte model name, three single-byte
            // version parts at offsets 18–20 and a four-byte build number at 21–24; byte 25 is not
            // read.
            byte[] byData = new byte[26];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                // If waking the device fails, that code is returned and strVersion keeps its
                // previous value.
                if (response != NORMAL) {
                    return response;
                } else {
                    // The buffer is recreated because SendReceive replaced it with the possibly
                    // shorter first reply, and its length sets how much the resend reads.
                    byCommand = new byte[] {(byte)0xFE, 0x00, 0x00, 0x00};
                    byData = new byte[26];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 結果が正常の場合
            if (response == NORMAL) {
                // 本体名取得
                string modelName = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(byData, 6, 12);

                // バージョン取得
                int nVersionMajor = this.GetByteToInt(byData, 18, 1);
                // E.g. bytes 1, 2, 3 at 18–20 and 00 00 01 00 at 21–24 give "<name>
                // Ver.1.2.3.256"; the name is always decoded from all 12 bytes, so any padding
                // stays in the string.
                int nVersionMinor = this.GetByteToInt(byData, 19, 1);
                int nVersionMicro = this.GetByteToInt(byData, 20, 1);
                int nVersionBuild = this.GetByteToInt(byData, 21, 4);

                // バージョン情報
                strVersion = string.Format("{0} Ver.{1}.{2}.{3}.{4}", modelName,
                    nVersionMajor, nVersionMinor, nVersionMicro, nVersionBuild);
            }

            return response;
        }

        /// <summary>
        /// 人体検知
        /// </summary>
        /// <param name="numBody">人数</param>
        /// <param name="body">検知座標</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetBodyDetect(ref int numBody, ref stPoint[] body) {
            // コマンド(送信)を作成
            var byCommand = new byte[]{(byte)0xFE, 0x60, 0x00, 0x00};
            // In the 150-byte reply the person count is byte 8 and each point takes four bytes
            // from offset 10: x at 10+4i, y at 12+4i, both 16-bit big-endian, so a count of 2
            // reads points at 10–13 and 14–17.
            byte[] byData = new byte[150];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                // On a failed wake-up numBody and body keep their previous values.
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] {(byte)0xFE, 0x60, 0x00, 0x00};
                    byData = new byte[150];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 結果が正常の場合
            if (response == NORMAL) {
                // 人数取得
                numBody = this.GetByteToInt(byData, 8, 1);
                // body is replaced by a new array sized to the reported count, so a count of 0
                // yields an empty array.
                body = new stPoint[numBody];

                for (int ii = 0; ii < numBody; ii++) {
                    int x = this.GetByteToInt(byData, 10 + (ii * 4), 2); // 2バイト
                    int y = this.GetByteToInt(byData, 12 + (ii * 4), 2); // 2バイト

                    body[ii].nX = x;
                    body[ii].nY = y;
                }
            }

            return response;
        }

        /// <summary>
        /// マスク設定
        /// </summary>
        /// <param name="byIndex">領域INDEX</param>
        /// <param name="mask">領域情報</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetMask(byte byIndex, stMask mask) {
            // GetBytes gives little-endian bytes, so sending [1] then [0] puts each coordinate on
            // the wire as 16-bit big-endian with higher bits dropped, e.g. 719 goes out as 0x02,
            // 0xCF.
            var left = BitConverter.GetBytes(mask.nLeft);
            var top = BitConverter.GetBytes(mask.nTop);
            var right = BitConverter.GetBytes(mask.nRight);
            var bottom = BitConverter.GetBytes(mask.nBottom);

            // コマンド(送信)を作成
            var byCommand = new byte[]{(byte)0xFE, 0x61, 0x00, 0x09, byIndex,
                    left[1], left[0], top[1], top[0], right[1], right[0], bottom[1], bottom[0]};
            // The reply is only the six-byte header, so only its result code matters; 0x09 counts
            // the index byte plus four two-byte coordinates.
            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[]{(byte)0xFE, 0x61, 0x00, 0x09, byIndex,
                    left[1], left[0], top[1], top[0], right[1], right[0], bottom[1], bottom[0]};
                    byData = new byte[6];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            return response;
        }

        /// <summary>
        /// マスク取得
        /// </summary>
        /// <param name="maskList">領域情報リスト</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetMask(ref List<stMask> maskList) {
            // Reads mask areas 0 through 15 in order and appends each to maskList without clearing
            // it. The mask for a failing index is still appended, as a freshly constructed stMask,
            // before the loop stops and that index's code is returned; on success 16 entries are
            // added and 0 is returned.
            int response = 0;
            for (byte byIndex = 0; byIndex < 16; byIndex++) {
                stMask mask = new stMask();

                response = this.GetMask(byIndex, ref mask);

                maskList.Add(mask);

                // エラーが発生した場合
                if (response != 0) {
                    break;
                }
            }

            return response;
        }

        /// <summary>
        /// マスク取得
        /// </summary>
        /// <param name="byIndex">領域INDEX</param>
        /// <param name="mask">領域情報</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        private int GetMask(byte byIndex, ref stMask mask) {
            // コマンド(送信)を作成
            var byCommand = new byte[]{(byte)0xFE, 0x62, 0x00, 0x01, byIndex};
            // The 14-byte reply carries four 16-bit big-endian coordinates at offsets 6, 8, 10 and
            // 12 in left, top, right, bottom order, each passed through GetMaskRange; mask is
            // changed only on NORMAL.
            byte[] byData = new byte[14];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[]{(byte)0xFE, 0x62, 0x00, 0x01, byIndex};
                    byData = new byte[14];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                mask.nLeft   = this.GetMaskRange(this.GetByteToInt(byData, 6, 2));
                mask.nTop    = this.GetMaskRange(this.GetByteToInt(byData, 8, 2));
                mask.nRight  = this.GetMaskRange(this.GetByteToInt(byData, 10, 2));
                mask.nBottom = this.GetMaskRange(this.GetByteToInt(byData, 12, 2));
            }

            return response;
        }

        /// <summary>
        /// マスク値検証
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>整形値</returns>
        private int GetMaskRange(int value) {
            // Values from 0 to 719 pass through and anything else becomes -1, e.g. 720 or 65535
            // both return -1; the bound matches FormMain.MASK_MAX.
            int result = value;

            if (value < 0 || value > 719) {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// 設置高さ設定 
        /// </summary>
        /// <param name="nInstallationHeight">設置高さ</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetInstallationHeight(int nInstallationHeight) {
            // Sent as the low 16 bits, big-endian: a height of 300 goes out as 0x01, 0x2C, and
            // 70000 would wrap to 4464.
            var height = BitConverter.GetBytes(nInstallationHeight);

            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0x63, 0x00, 0x02, height[1], height[0] };
            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[]{ (byte)0xFE, 0x63, 0x00, 0x02, height[1], height[0] };
                    byData = new byte[6];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            return response;
        }

        /// <summary>
        /// 設置高さ取得
        /// </summary>
        /// <param name="nInstallationHeight">設置高さ</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetInstallationHeight(ref int nInstallationHeight) {
            // コマンド(送信)を作成
            var byCommand = new byte[] { (byte)0xFE, 0x64, 0x00, 0x00 };
            // The 8-byte reply carries the height as a 16-bit big-endian value at offsets 6–7, so
            // it is always 0–65535; nInstallationHeight changes only on NORMAL.
            byte[] byData = new byte[8];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x64, 0x00, 0x00 };
                    byData = new byte[8];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                nInstallationHeight = this.GetByteToInt(byData, 6, 2);
            }

            return response;
        }

        /// <summary>
        /// 節電時間設定
        /// </summary>
        /// <param name="bySaveTime">節電時間</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetSavingTime(byte bySaveTime) {
            // コマンド(送信)を作成
            var byCommand = new byte[]{(byte)0xFE, 0x65, 0x00, 0x01, bySaveTime};
            // The byte goes out unchanged as a one-byte payload, answered by a six-byte
            // acknowledgement.
            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x65, 0x00, 0x01, bySaveTime };
                    byData = new byte[6];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            return response;
        }

        /// <summary>
        /// 節電時間取得
        /// </summary>
        /// <param name="bySaveTime">節電時間</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetSavingTime(ref byte bySaveTime) {
            // コマンド(送信)を作成
            var byCommand = new byte[] { (byte)0xFE, 0x66, 0x00, 0x00 };
            // The value is the raw byte at offset 6 of an 8-byte reply; byte 7 is not read and
            // bySaveTime changes only on NORMAL.
            byte[] byData = new byte[8];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x66, 0x00, 0x00 };
                    byData = new byte[8];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                bySaveTime = byData[6];
            }

            return response;
        }

        /// <summary>
        /// 動作モード設定
        /// </summary>
        /// <param name="byActionMode">動作モード</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetActionMode(byte byActionMode) {
            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0x67, 0x00, 0x01, byActionMode };
            // Same one-byte set pattern as SetSavingTime, under command code 0x67.
            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x67, 0x00, 0x01, byActionMode };
                    byData = new byte[6];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            return response;
        }
        
        /// <summary>
        /// 動作モード取得
        /// </summary>
        /// <param name="byActionMode">動作モード</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetActionMode(ref byte byActionMode) {
            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0x68, 0x00, 0x00 };
            // The mode is the raw byte at offset 6 of an 8-byte reply, passed on without range
            // checks.
            byte[] byData = new byte[8];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x68, 0x00, 0x00 };
                    byData = new byte[8];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                byActionMode = byData[6];
            }

            return response;
        }

        /// <summary>
        /// LED点灯制御設定
        /// </summary>
        /// <param name="byLED">LED点灯時</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetLED(byte byLED) {
            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0x69, 0x00, 0x01, byLED	};
            // One-byte payload under code 0x69, answered by a six-byte acknowledgement.
            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x69, 0x00, 0x01, byLED };
                    byData = new byte[6];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            return response;
        }

        /// <summary>
        /// LED点灯制御取得
        /// </summary>
        /// <param name="byLED">LED点灯時</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetLED(ref byte byLED) {
            // コマンド(送信)を作成
			var byCommand = new byte[]{ (byte)0xFE, 0x6A, 0x00, 0x00 };
            // Raw byte at offset 6 of an 8-byte reply; byLED is changed only on NORMAL.
            byte[] byData = new byte[8];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x6A, 0x00, 0x00 };
                    byData = new byte[8];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                byLED = byData[6];
            }

            return response;
		}

        /// <summary>
        /// センター計測
        /// </summary>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetCenter() {
            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0x6c, 0x00, 0x08,
                0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33 };
            // The command carries only the fixed eight-byte sequence, and the 42-byte reply holds
            // eighteen 16-bit big-endian values at offsets 6 to 41 (6 + 18×2 = 42). Only their sum
            // is used: NORMAL stays when it is nonzero and becomes ERROR_MALFUNCTION when every
            // value is 0; the values themselves are not returned.
            byte[] byData = new byte[42];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x6c, 0x00, 0x08,
                        0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33 };
                    byData = new byte[42];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                int nTotal = 0;
                int nPos   = 0;
                // Each term is 0–65535, so eighteen of them cannot overflow an int.
                for (int ii = 0; ii < 18; ii++) {
                    nPos = this.GetByteToInt(byData, 6 + (ii * 2), 2);
                    nTotal += nPos;
                }

                if (nTotal == 0) {
                    response = ERROR_MALFUNCTION;
                }
            }

            return response;
        }

        /// <summary>
        /// カスタム条件設定
        /// </summary>
        /// <param name="nCustomHeightIndex">設置高さ決定条件</param>
        /// <param name="byCustomSetting">カスタム条件</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetCustom(int nCustomHeightIndex, byte[] byCustomSetting) {
            // Only the low 16 bits of nCustomHeightIndex are sent, big-endian, at bytes 12–13.
            var index = BitConverter.GetBytes(nCustomHeightIndex);

            // コマンド(送信)を作成
            var byCommand = new byte[214];
            byCommand[0] = (byte)0xFE;
            byCommand[1] = (byte)0x73;
            byCommand[2] = (byte)0x00;
            // 0xD2 = 210 payload bytes: the eight-byte sequence, two index bytes and 200 setting
            // bytes, making 4 + 210 = 214 in total.
            byCommand[3] = (byte)0xD2;
            byCommand[4] = 0x3F;
            byCommand[5] = 0x3D;
            byCommand[6] = 0x42;
            byCommand[7] = 0x3F;
            byCommand[8] = 0x3E;
            byCommand[9] = 0x38;
            byCommand[10] = 0x46;
            byCommand[11] = 0x33;
            byCommand[12] = index[1];
            byCommand[13] = index[0];
            // Settings are copied from offset 14; a shorter array leaves the rest zero, and at
            // most 200 bytes fit (14 + 200 = 214).
            for (int ii = 0; ii < byCustomSetting.Length; ii++) {
                byCommand[14 + ii] = byCustomSetting[ii];
            }

            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    //コマンドは上と同じなので送受信の前に再送信コマンドを作る必要がない
                    // コマンド送受信(再送信)
                    byData = new byte[6];
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            return response;
        }

        /// <summary>
        /// カスタム条件取得
        /// </summary>
        /// <param name="customList">カスタム条件リスト</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetCustom(ref List<byte[]> customList) {
            // Reads custom sets 0 through 11 into new 200-byte arrays appended to customList,
            // which is not cleared. As in GetMask, the set that failed is still appended, here as
            // 200 zero bytes, before the loop stops and its code is returned.
            int response = 0;
            for (int intIndex = 0; intIndex < 12; intIndex++) {
                byte[] byCustom = new byte[200];

                response = this.GetCustom(intIndex, ref byCustom);

                customList.Add(byCustom);

                // エラーが発生した場合
                if (response != 0) {
                    break;
                }
            }

            return response;
        }

        /// <summary>
        /// カスタム条件取得
        /// </summary>
        /// <param name="intIndex">カスタム条件INDEX</param>
        /// <param name="custom">カスタム条件</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        private int GetCustom(int intIndex, ref byte[] custom) {
            // intIndex goes out as its low 16 bits, big-endian, after the fixed sequence; 0x0A
            // counts those ten payload bytes.
            var index = BitConverter.GetBytes(intIndex);

            // コマンド(送信)を作成
            byte[] byCommand = new byte[] { (byte)0xFE, 0x74, 0x00, 0x0A,
                0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33, index[1], index[0] };
            // 206 = six header bytes + 200 setting bytes, copied into custom from offset 6.
            byte[] byData = new byte[206];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x74, 0x00, 0x0A,
                        0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33, index[1], index[0] };
                    byData = new byte[206];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                // custom must hold at least 200 bytes; the list overload always passes exactly
                // 200.
                for (int ii = 0; ii < 200; ii++) {
                    custom[ii] = byData[6 + ii];
                }
            }

            return response;
        }

        /// <summary>
        /// イメージ取得
        /// </summary>
        /// <param name="bmImage">イメージ</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetImage(ref Bitmap bmImage) {
            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0x82, 0x00, 0x08, 
                0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33 };
            // The buffer only sets how much is read; SendReceive replaces it with what actually
            // arrives, and the later length checks work on that.
            byte[] byData = new byte[1997578];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0x82, 0x00, 0x08, 
                        0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33 };
                    byData = new byte[1997578];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            // 戻り値が正常な場合
            if (response == NORMAL) {
                // 復号キー
                char[] key = "BLOWFISH_KEY_PLACEHOLDER".ToCharArray();
                // The two 32-bit words are turned by BitConverter into an eight-byte IV,
                // Blowfish's block size, in the host's byte order.
                uint[] iv = new uint[]{
                    4275878552u,
                    1985229328u,
                };

                // The decryptor is built from the fixed ASCII key and this IV and is used only on
                // this NORMAL path.
                var blowfish = new BlowFishCS.BlowFish(Encoding.ASCII.GetBytes(key)) {
                    IV = iv.SelectMany(i => BitConverter.GetBytes(i)).ToArray(),
                };

                // A NORMAL reply has at least six bytes; 6 to 9 bytes still lack width and height
                // and are rejected here.
                if (byData.Length < 10) {
                    return ERROR_IMAGE;
                }

                // Width and height are 16-bit big-endian at offsets 6–7 and 8–9, which Skip(6)
                // shifts to 0 and 2; the encrypted pixels start at offset 10.
                var width = this.GetByteToInt(byData.Skip(6).ToArray(), 0, 2);
                var height = this.GetByteToInt(byData.Skip(6).ToArray(), 2, 2);

                // 標準的でない方式で復号する
                blowfish.NonStandardMethod = true;

                // 復号
                byte[] decryptdata = blowfish.Decrypt_CBC(byData.Skip(10).ToArray());

                // 画像サイズと受信データ長の整合性を確認する
                long pixelCount = (long)width * height;
                // Mirrors GetImageData: up to 1920000 pixels it reads two full planes from the
                // decrypted data, above that only one. E.g. 640×480 = 307200 pixels needs at least
                // 614400 decrypted bytes.
                long requiredLength = (pixelCount <= 1920000) ? pixelCount * 2 : pixelCount;
                if (decryptdata == null || decryptdata.Length < requiredLength) {
                    return ERROR_IMAGE;
                }

                // 復号データを画像データに変換する
                var copyImg = this.GetImageData(width, height, 0, decryptdata.ToArray());

                // 変換後画像情報
                int outWidth = width;
                // These starting values are overwritten by RectImage, which reads copyImg from
                // offset 10 and always reports IMAGE_EXPAND_SIZE for both sides.
                int outHeight = height;

                // 変換後画像
                var img = this.RectImage(copyImg, 10, width, height, out outWidth, out outHeight);

				// An 8-bit indexed bitmap whose palette is set to 256 grays, entry n = (n, n, n),
				// so each byte is drawn as its own gray level.
				bmImage = new Bitmap(outWidth, outHeight, PixelFormat.Format8bppIndexed);
				ColorPalette pal = bmImage.Palette;
				for(int n=0; n<256; n++)	// 8bpp は 256 色
				{
					pal.Entries[n] = Color.FromArgb(n, n, n);
				}
				bmImage.Palette = pal;      // Bitmap 側に反映させる

                BitmapData bmData = null;
                try { 
					// Rows are copied one at a time from img at y × outWidth into Scan0 + y ×
					// Stride, since a locked row's Stride can be longer than its pixel width.
					bmData = bmImage.LockBits(new Rectangle(0, 0, outWidth, outHeight), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
					for(int y=0; y<outHeight; y++) {
						IntPtr line = new IntPtr(bmData.Scan0.ToInt64() + y * bmData.Stride);
						Marshal.Copy(img, (y * outWidth), line, outWidth);
					}
				} catch {
				} finally {
					// UnlockBits runs in finally, and only when LockBits returned data.
					if (bmData != null){
						bmImage.UnlockBits(bmData);
					}
				}
			}

            return response;
        }

        /// <summary>
        /// イメージ取得
        /// </summary>
        /// <param name="nW">画像幅</param>
        /// <param name="nH">画像高さ</param>
        /// <param name="nS">圧縮バッファサイズ</param>
        /// <param name="pImg">圧縮バッファ</param>
        /// <returns>イメージデータ</returns>
        private byte[] GetImageData(int nW, int nH, int nS, byte[] pImg) {
            // イメージデータ(変換後)
            byte[] out_data = null;
            // Builds two w×h planes from pImg: the first always from the input, the second from
            // the input only when w×h ≤ 1920000, otherwise filled with 128. When either dimension
            // is 0 it copies nS raw bytes instead, and with nS also 0 it returns null. E.g.
            // 1600×1600 = 2560000 reads 2560000 input bytes and returns 5120000 bytes.
            int point = 0;

            if(nW != 0 && nH != 0) {
                out_data = new byte[nW * nH * 2];

                // まず前半の画像をコピーします。
				for(int n = 0; n < nW*nH; n++) {
                    out_data[n] = pImg[point++];
                }

				// 後半の画像をコピー
				if(nW*nH <= 1920000) {
					// In this branch pImg must hold at least 2·w·h bytes; GetImage checks that
					// before calling.
					for(int n = nW*nH; n < (nW*nH*2); n++) {
						out_data[n] = pImg[point++];
					}
				// 後半は固定値で埋める
				} else {
					for(int n = nW*nH; n < (nW*nH*2); n++) {
						out_data[n] = 128;
					}
				}
            } else if (nS != 0) {
                // The first nS bytes are copied unchanged; GetImage always passes nS = 0.
                out_data = new byte[nS];

                for (int i = 0; i < nS; i++) {
                    out_data[i] = pImg[point++];
                }
            }

            return out_data;
        }

        /// <summary>
        /// 元画像を変換後画像に変換
        /// </summary>
        /// <param name="inImage">元画像</param>
        /// <param name="nIndex">画像位置</param>
        /// <param name="inWidth">元画像幅</param>
        /// <param name="inHeight">元画像高さ</param>
        /// <param name="outWidth">変換後画像幅</param>
        /// <param name="outHeight">変換後画像高さ</param>
        /// <returns></returns>
        private byte[] RectImage(byte[] inImage, int nIndex, int inWidth, int inHeight, out int outWidth, out int outHeight) {
		    // Projects the source onto a square of IMAGE_EXPAND_SIZE per side. For an output
		    // offset (xx, yy) from the output centre it samples the source at its centre plus
		    // radius·xx/d and radius·yy/d, where d = √(xx² + yy² + kk) and kk = (scale·radius)²;
		    // the offset grows with distance but stays inside radius, half the shorter source
		    // side.
		    int x, y, sx, sy, rx, ry;

            int outputWidth  = Command.IMAGE_EXPAND_SIZE;
            int outputHeight = Command.IMAGE_EXPAND_SIZE;

		    // 半径と縮小率の確認
		    rx = inWidth;
		    ry = inHeight;
            int radius;
            float scale;
		    if (rx < ry) {
			    radius = rx / 2;
                // scale is 100 over an integer-truncated percentage of the output width, e.g. a
                // 960-pixel shorter side gives 100·960/1024 = 93 and scale = 100/93 ≈ 1.075; both
                // branches divide by the output width.
                scale = 100f / (100 * rx / outputWidth); // 縮小率
            }
            else
            {
                radius = ry / 2;
                scale = 100f / (100 * ry / outputWidth); // 縮小率
            }

            // 出力画像バッファ
            byte[] out_img = new byte[outputWidth * outputHeight];
		    int sw,sh,org_cx,org_cy;
		    org_cx = rx / 2; // 元画素の中心位置
		    org_cy = ry / 2; // 元画素の中心位置
                        
            int xx;
            int yy;
            float dis2;

            float kk;

            // Worked case, 1280×960 source: radius = 480 and kk ≈ (1.075·480)² ≈ 266,400. The
            // output centre maps to the source centre (640, 480); output x offset 512 gives d ≈
            // √(262,144 + 266,400) ≈ 727, a source offset of 480·512/727 ≈ 338, so x = 978.
            kk = scale * scale * radius * radius;
            for (sy = 0; sy < outputHeight; sy++)
            {
                for (sx = 0; sx < outputWidth; sx++)
                {
                    xx = sx - outputWidth / 2;
                    yy = sy - outputHeight / 2;
                    dis2 = (float)Math.Sqrt(xx * xx + yy * yy + kk);
                    // radius·xx is integer arithmetic before the float division, and the casts
                    // truncate toward zero.
                    sw = (int)(radius * xx / dis2);
                    sh = (int)(radius * yy / dis2);
                    x = sw + org_cx;
                    y = sh + org_cy;
                    // Samples whose source x or y is 0 or past the image edge are skipped, leaving
                    // that output pixel 0 (black); the index also adds nIndex and is checked
                    // against inImage's length.
                    if (x > 0 && x < rx && y > 0 && y < ry)
                    {
                        int src = y * rx + x + nIndex;
                        if (src >= 0 && src < inImage.Length)
                        {
                            out_img[sy * outputWidth + sx] = inImage[src];
                        }
                    }
                }
            }

            // Both out sizes are always IMAGE_EXPAND_SIZE, whatever the input size.
            outWidth  = outputWidth;
            outHeight = outputHeight;

            return out_img;
        }

        /// <summary>
        /// ソフトウェアリセット設定
        /// </summary>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetSoftwareReset() {
            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0xAF, 0x00, 0x09,
                0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33, 0x00 };
            // The payload is the fixed eight-byte sequence plus a single 0x00 byte, nine bytes as
            // 0x09 says; only the header is logged.
            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードがNACKの場合
            if (response == 0x80) {
                // 省電力解除
                response = this.ReleasePowerSaving();
                if (response != NORMAL) {
                    return response;
                } else {
                    byCommand = new byte[] { (byte)0xFE, 0xAF, 0x00, 0x09, 
                        0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33, 0x00 };
                    byData = new byte[6];

                    // コマンド送受信(再送信)
                    response = this.SendReceive(byCommand, ref byData);
                }
            }

            return response;
        }

        /// <summary>
        /// PC接続情報設定 
        /// </summary>
        /// <param name="nPort">ポート番号</param>
        /// <param name="strServer">サーバアドレス</param>
        /// <param name="byGateway"></param>
        /// <param name="bySubnetmask"></param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int UpdateNetwork(int nPort, string strServer, byte[] byGateway, byte[] bySubnetmask) {
            // The port goes out as its low 16 bits, big-endian, e.g. 8080 as 0x1F, 0x90. There is
            // no NACK handling here: a NACK comes back to the caller as 128.
            var byPort = BitConverter.GetBytes(nPort);

            // strServer must be four dot-separated numbers 0–255; byte.Parse throws on a
            // non-numeric or out-of-range part, and the indexing throws when there are fewer than
            // four parts.
            var byServer = new byte[]{
                byte.Parse(strServer.Split('.')[0].ToString()),
                byte.Parse(strServer.Split('.')[1].ToString()),
                byte.Parse(strServer.Split('.')[2].ToString()),
                byte.Parse(strServer.Split('.')[3].ToString()),
            };

            // 0x0E = 14 payload bytes: port 2, server 4, gateway 4, subnet mask 4; only the first
            // four bytes of byGateway and bySubnetmask are sent, so each needs at least four.
            var byCommand = new byte[]{ (byte)0xFE, 0xE1, 0x00, 0x0E,
                byPort[1], byPort[0],
                byServer[0], byServer[1], byServer[2], byServer[3],
                byGateway[0], byGateway[1], byGateway[2], byGateway[3],
                bySubnetmask[0], bySubnetmask[1], bySubnetmask[2], bySubnetmask[3],
            };

            byte[] byData = new byte[6];

            int response = this.SendReceive(byCommand, ref byData);

            return response;
        }

        /// <summary>
        /// PC接続情報取得
        /// </summary>
        /// <param name="byGateway">ゲートウェイアドレス</param>
        /// <param name="bySubnetmask">サブネットマスク</param>
        /// <returns></returns>
        public int GetNetwork(ref byte[] byGateway, ref byte[] bySubnetmask) {
             // The 20-byte reply puts the gateway at offsets 12–15 and the subnet mask at 16–19;
             // bytes 6–11 are not read. Both arrays are replaced only on NORMAL, and a NACK is
             // returned without retry.
             var byCommand = new byte[] { (byte)0xFE, 0xE2, 0x00, 0x00 };

            byte[] byData = new byte[20];

            int response = this.SendReceive(byCommand, ref byData);

            if (response == NORMAL) {
                byGateway = new byte[]{ byData[12], byData[13], byData[14], byData[15] };
                bySubnetmask = new byte[] { byData[16], byData[17], byData[18], byData[19] };
            }
            return response;
        }

        /// <summary>
        /// 接続端末情報設定
        /// </summary>
        /// <param name="byHost"></param>
        /// <returns></returns>
        public int SetHost(byte[] byHost) {
            // Sends the first four bytes of byHost, which must have at least four; no retry on
            // NACK.
            var byCommand = new byte[]{ (byte)0xFE, 0xE3, 0x00, 0x04,
                byHost[0], byHost[1], byHost[2], byHost[3],
            };

            byte[] byData = new byte[6];

            int response = this.SendReceive(byCommand, ref byData);

            return response;
        }

         /// <summary>
        /// 接続端末情報取得
        /// </summary>
        /// <param name="byHost"></param>
        /// <returns></returns>
        public int GetHost(ref byte[] byHost) {
            // The four host bytes are read from offsets 6–9 of a 10-byte reply into a new array,
            // only on NORMAL.
            var byCommand = new byte[] { (byte)0xFE, 0xE4, 0x00, 0x00 };

            byte[] byData = new byte[10];

            int response = this.SendReceive(byCommand, ref byData);

            if (response == NORMAL) {
                byHost = new byte[] { byData[6], byData[7], byData[8], byData[9] };
            }
            return response;
        }

        /// <summary>
        /// 省電力解除
        /// </summary>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int ReleasePowerSaving() {
            // コマンド(送信)を作成
            var byCommand = new byte[]{ (byte)0xFE, 0xE6, 0x00, 0x00 };
            // Wake-up command the other methods call after a NACK. On success the calling thread
            // sleeps one second before returning, so every retried command costs at least that;
            // any other code returns at once, and it does not retry itself.
            byte[] byData = new byte[6];

            // コマンドの送受信
            int response = this.SendReceive(byCommand, ref byData);

            // レスポンスコードが正常の場合
            if (response == NORMAL) {
                System.Threading.Thread.Sleep(1000);
            }

            return response;
        }

        /// <summary>
        /// PIR設定
        /// </summary>
        /// <param name="byPIR">PIR設定</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetPIR(byte byPIR) {
            // One-byte setting under code 0xE7, without the NACK retry.
            var byCommand = new byte[]{ (byte)0xFE, 0xE7, 0x00, 0x01, byPIR };
            byte[] byData = new byte[6];

            int response = this.SendReceive(byCommand, ref byData);

            return response;
        }

        /// <summary>
        /// PIR取得
        /// </summary>
        /// <param name="byPIR">PIR設定</param>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int GetPIR(ref byte byPIR) {
            var byCommand = new byte[] { (byte)0xFE, 0xE8, 0x00, 0x00 };

            // The reply is read as 7 bytes and the setting is the single byte at offset 6.
            byte[] byData = new byte[7];

            int response = this.SendReceive(byCommand, ref byData);

            if (response == NORMAL) {
                byPIR = byData[6];
            }
            return response;
        }

        /// <summary>
        /// システムリセット設定
        /// </summary>
        /// <returns>エラーコード NORMAL=正常終了</returns>
        public int SetSystemReset() {
            // Header-only command 0xED with no payload and no retry; the six-byte reply's code is
            // returned as is.
            var byCommand = new byte[] { (byte)0xFE, 0xED, 0x00, 0x00 };

            byte[] byData = new byte[6];

            int response = this.SendReceive(byCommand, ref byData);

            return response;
        }
    }
}
