/*
 * Holds the state both forms share and the kernel32 calls that run the serial port. Form1 fills
 * the sample arrays, Index, the centre values and MsrFlag from the device. Form2 reads the arrays
 * and centres to draw them, and can clear MsrFlag to end a measurement. The two structs are passed
 * by reference to SetCommState and SetCommTimeouts, so their layouts must match the Win32
 * structures field for field.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace Accero {
    static partial class Module1 {

        /// <summary>
        /// Five int fields in the order Win32 expects. All values are in milliseconds, and the
        /// multipliers apply per byte requested.
        /// </summary>
        public struct COMMTIMEOUTS {
            //通信タイムアウト値
            public int ReadIntervalTimeout;
            public int ReadTotalTimeoutMultiplier;
            public int ReadTotalTimeoutConstant;
            public int WriteTotalTimeoutMultiplier;
            public int WriteTotalTimeoutConstant;
        } // end of structure



        /// <summary>
        /// Field order and widths follow the Win32 DCB layout, and DCBlength must hold the struct
        /// size before GetCommState or SetCommState is called.
        /// </summary>
        public struct DCB {
            public int DCBlength;          //構造体のサイズ
            /// <summary>
            /// Bits per second; Form1 sets 19200.
            /// </summary>
            public int BaudRate;           //通信速度
            /// <summary>
            /// Win32 packs the DCB flag bits, such as binary mode, parity checking and flow
            /// control, into this single int.
            /// </summary>
            public int fBitFields;         //フラグ
            public short wReserved;        //未使用
            public short XonLim;           //XOFF送信の空き領域
            public short XoffLim;          //XON送信の使用可能量
            /// <summary>
            /// ByteSize is the number of data bits per character. Parity and StopBits take the
            /// Win32 codes, where 0 means no parity and one stop bit.
            /// </summary>
            public byte ByteSize;          //1バイトのサイズ
            public byte Parity;            //パリティビット
            public byte StopBits;          //ストップビット
            public byte XonChar;           //XON送信の文字
            public byte XoffChar;          //XOFF送信の文字
            public byte ErrorChar;         //無効なバイト受信の文字
            public byte EofChar;           //データ終了を知らせる文字
            public byte EvtChar;           //イベント通知の文字
            public short wReserved1;
        } // end of structure
    } // end of module

    static partial class Module1 {
        /// <summary>
        /// Both forms are created once when Module1 is first used and are shared from here.
        /// </summary>
        public static Form1 F1 = new Form1();
        /// <summary>
        /// After the user closes this form it is disposed, and Form1's Button4 builds and stores a
        /// new one.
        /// </summary>
        public static Form2 F2 = new Form2();
        /// <summary>
        /// Display sets this to 0 when the plot reaches the window width.
        /// </summary>
        public static int MsrFlag;        //１：測定中
        /// <summary>
        /// Each array has 10001 slots, so Index must stay at 10001 or below, or Display reads past
        /// the end.
        /// </summary>
        public static short[] X_Data = new short[10001];         // X data 
        public static short[] Y_Data = new short[10001];         // Y data 
        public static short[] Z_Data = new short[10001];         // Z data 
        /// <summary>
        /// Takes each record's fourth field, which Button8 saves under the Counter heading.
        /// </summary>
        public static short[] C_Data = new short[10001];         // Data Counter
        /// <summary>
        /// Button5 stops once fewer than 9 free slots plus one for the end mark remain. Index
        /// therefore ends at 9999 at most, the slot that takes the end mark.
        /// </summary>
        public const int CountMax = 10000;  // Highest index of the data arrays
        /// <summary>
        /// Set from the level-setting reply. Form2's Display subtracts these from each sample so
        /// the plot is centred on zero.
        /// </summary>
        public static short X_Center;      // X Center Data of Level Setting
        public static short Y_Center;      // Y Center Data of Level Setting
        public static short Z_Center;      // Z Center Data of Level Setting
        public static short C_Center;      // Data Counter of Level Setting
        /// <summary>
        /// Display draws samples 0 to Index-1, so Index is the count of samples stored in each
        /// array.
        /// </summary>
        public static int Index;          //波形入力カウンタ
        public static short X_0A;          // X offset x/50
        public static short X_01;          // X*1
        public static short X_p1;          // X/10
        public static short Y_0A;          // Y offset x/50
        public static short Y_01;          // Y*1
        public static short Y_p1;          // Y/10
        public static short Z_0A;          // Z offset x/50
        public static short Z_01;          // Z*1
        public static short Z_p1;          // Z/10
        public static short Int_Check;     // EX7

    } // end of module

    static partial class Module1 { // Declare

        //COMPort操作用
        [DllImport("kernel32.dll", EntryPoint = "CreateFileA", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int CreateFile([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName, int dwDesiredAccess, int dwShareMode, IntPtr lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile);
        /// <summary>
        /// Handles are passed as int, which only matches the native handle size in a 32-bit
        /// process.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern bool CloseHandle(int hComm);
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why any of these calls returned
        /// false.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern bool SetCommState(int hComm, ref DCB lpDCB);
        /// <summary>
        /// VBByRefStr sends the string's ANSI bytes, and nNumberOfBytesToWrite sets how many of
        /// them are written.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern bool WriteFile(int hComm, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten, IntPtr lpOverlapped);
        /// <summary>
        /// The byte array is filled in place. A read that reaches its timeout still returns true,
        /// with the smaller count in lpNumberOfBytesRead.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern bool ReadFile(int hComm, byte[] lpBuffer, int nNumberOfBytesToRead, ref int lpNumberOfBytesRead, IntPtr lpOverlapped);
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern bool SetCommTimeouts(int hComm, ref COMMTIMEOUTS lpCommTimeouts);
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern bool GetCommState(int hComm, ref DCB lpDCB);
    } // end of module
} // end of namespace
