/*
 * Holds the state kept for one connected unit: its address details, detection counts and history,
 * preview bitmap, and settings values. Nested classes group the connection fields and the
 * body-detection fields. Most members have defaults, so a new instance is usable before anything
 * is read from the unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace InstallTool
{
    /// <summary>
    /// HVC-F本体情報
    /// </summary>
    public class HvcfInfo
    {
        // 接続先情報
        public class ConnectionInfo
        {
            public string IP { get; set; } = string.Empty;
            public int Port { get; set; }
            /// <summary>
            /// Gateway and subnet mask are kept as four raw bytes each rather than as text.
            /// </summary>
            public byte[] Gateway { get; set; } = new byte[4];
            public byte[] SubnetMask { get; set; } = new byte[4];
        }

        // 人体検知数情報
        public class BodyDetectInfo
        {
            public int NumBody { get; set; }
            public List<int> NumBodyList { get; set; } = new List<int>();
            public List<DateTime> NumBodyDateTimeList { get; set; } = new List<DateTime>();
            public int NumBodyAverage { get; set; }
            public stPoint[] Body { get; set; }
        }

        /// <summary>
        /// Plain public fields, unlike the properties below, so they cannot be bound or overridden
        /// as properties.
        /// </summary>
        public bool IsAcquired = false;
        public bool IsScaleUp = false;
        public bool IsUpdateBulkParameter = false;
        /// <summary>
        /// Stays -1 until something assigns an ID.
        /// </summary>
        public int ID = -1;
        public ConnectionInfo Connection { get; set; } = new ConnectionInfo();
        public string HVCFFullName { get; set; } = string.Empty;
        public string HVCFName { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;

        public byte LED { get; set; }
        /// <summary>
        /// Each instance allocates its own square bitmap with side Command.IMAGE_EXPAND_SIZE.
        /// </summary>
        public Bitmap BmpHVCF { get; set; } = new Bitmap(Command.IMAGE_EXPAND_SIZE, Command.IMAGE_EXPAND_SIZE);
        public BodyDetectInfo BodyDetect { get; set; } = new BodyDetectInfo();
        public byte ActionMode { get; set; }
        public int HeightIndex { get; set; }
        public List<stMask> MaskList { get; set; } = new List<stMask>();
        public int BaseActionMode { get; set; }
        /// <summary>
        /// Defaults to 3000 until a value is set.
        /// </summary>
        public int InstallationHeight { get; set; } = 3000;
        public byte PIR { get; set; }
        /// <summary>
        /// Defaults to 5 until a value is set.
        /// </summary>
        public byte SavingTime { get; set; } = 5;
        public byte[] Host { get; set; } = new byte[4];
        public SplitterPanel OyaSplitterPanel { get; set; }
        public List<byte[]> Custom { get; set; } = new List<byte[]>();


        public Boolean IsEditParameter { get; set; }
        public Boolean IsEditCustom { get; set; }
    }
}
