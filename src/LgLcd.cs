/*
 * Declares P/Invoke bindings to LgLcd.dll for a 160×43 monochrome LCD with up to four soft
 * buttons: the structures passed to the native calls, the callback delegates, and constants for
 * buttons, bitmap format and update priority. Calls chain through integer handles. lgLcdConnect
 * fills the connection field of its context, which goes into lgLcdOpenContext. lgLcdOpen then
 * fills the device field, and that device handle is passed to the read, update, foreground and
 * close calls.
 */
using System;
using System.Runtime.InteropServices;

namespace obmevia.lglcd
{
    public static class LgLcd
    {
        // structures
        public struct lgLcdConnectContext
        {
            public string appFriendlyName;
            public bool isPersistent;
            public bool isAutostartable;
            public lgLcdConfigureContext onConfigure;
            /// <summary>
            /// Filled in by lgLcdConnect through the ref parameter.
            /// </summary>
            public int connection;
        }
        public struct lgLcdConfigureContext
        {
            public lgLcdOnConfigureCB configCallback;
            public IntPtr configContext;
        }
        /// <summary>
        /// The native side invokes this through the delegate stored in lgLcdConfigureContext,
        /// passing back configContext as pContext.
        /// </summary>
        public delegate int lgLcdOnConfigureCB(int connection, IntPtr pContext);
        public struct lgLcdDeviceDesc
        {
            public int Width;
            public int Height;
            public int Bpp;
            public int NumSoftButtons;
        }
        public struct lgLcdOpenContext
        {
            public int connection;
            public int index;
            public lgLcdSoftbuttonsChangedContext onSoftbuttonsChanged;
            /// <summary>
            /// Filled in by lgLcdOpen; pass this handle to the other device calls.
            /// </summary>
            public int device;
        }
        public struct lgLcdSoftbuttonsChangedContext
        {
            public lgLcdOnSoftButtonsCB softbuttonsChangedCallback;
            public IntPtr softbuttonsChangedContext;
        }
        /// <summary>
        /// dwButtons holds the LGLCDBUTTON_* bit flags defined below.
        /// </summary>
        public delegate int lgLcdOnSoftButtonsCB(int device, Int32 dwButtons, IntPtr pContext);
        public struct lgLcdBitmap160x43x1
        {
            public lgLcdBitmapHeader hdr;
            /// <summary>
            /// The pixels are marshalled inline as 160 × 43 = 6880 bytes, one byte per pixel.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 160 * 43)]
            public byte[] pixels;
        }
        public struct lgLcdBitmapHeader
        {
            /// <summary>
            /// Set to LGLCD_BMP_FORMAT_160x43x1 for this bitmap layout.
            /// </summary>
            public UInt32 Format;
        }

        // dll commands
        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdInit();

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdDeInit();

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdConnect(ref lgLcdConnectContext ctx);

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdDisconnect(int connection);

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdEnumerate(int connection, int index, out lgLcdDeviceDesc description);

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdOpen(ref lgLcdOpenContext ctx);

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdClose(int device);

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdReadSoftButtons(int device, out int buttons);

        /// <summary>
        /// The priority is built with LGLCD_SYNC_UPDATE or LGLCD_ASYNC_UPDATE from one of the
        /// LGLCD_PRIORITY_* values.
        /// </summary>
        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdUpdateBitmap(int device, ref lgLcdBitmap160x43x1 bitmap, UInt32 priority);

        [DllImport("LgLcd.dll")]
        public static extern Int32 lgLcdSetAsLCDForegroundApp(int device, int foregroundYesNoFlag);

        // constants
        public static int LGLCD_INVALID_CONNECTION = -1;
        /// <summary>
        /// The connection and device handles both use -1 to mean no valid handle.
        /// </summary>
        public static int LGLCD_INVALID_DEVICE = -1;
        /// <summary>
        /// Each button is one bit, so a mask such as 0x5 means buttons 0 and 2 are pressed.
        /// </summary>
        public static UInt32 LGLCDBUTTON_BUTTON0 = 0x00000001;
        public static UInt32 LGLCDBUTTON_BUTTON1 = 0x00000002;
        public static UInt32 LGLCDBUTTON_BUTTON2 = 0x00000004;
        public static UInt32 LGLCDBUTTON_BUTTON3 = 0x00000008;
        public static UInt32 LGLCD_BMP_FORMAT_160x43x1 = 0x00000001;
        public static UInt32 LGLCD_BMP_WIDTH = 160;
        public static UInt32 LGLCD_BMP_HEIGHT = 43;
        /// <summary>
        /// Sets the top bit. For example, LGLCD_SYNC_UPDATE(128) gives 0x80000080, while
        /// LGLCD_ASYNC_UPDATE(128) stays 128.
        /// </summary>
        public static uint LGLCD_SYNC_UPDATE(uint priority) { return (0x80000000 | priority); }
        public static uint LGLCD_ASYNC_UPDATE(uint priority) { return priority; }
        public static UInt32 LGLCD_PRIORITY_IDLE_NO_SHOW = 0;
        public static UInt32 LGLCD_PRIORITY_BACKGROUND = 64;
        public static UInt32 LGLCD_PRIORITY_NORMAL = 128;
        public static UInt32 LGLCD_PRIORITY_ALERT = 255;
    }
}
