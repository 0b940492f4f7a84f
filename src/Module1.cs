using System;

namespace Accero {
    static partial class Module1 {

        public struct COMMTIMEOUTS {
            public int ReadIntervalTimeout;
            public int ReadTotalTimeoutMultiplier;
            public int ReadTotalTimeoutConstant;
            public int WriteTotalTimeoutMultiplier;
            public int WriteTotalTimeoutConstant;
        } // end of structure



        public struct DCB {
            public int DCBlength;
            public int BaudRate;
            public int fBitFields;
            public int wReserved;
            public int XonLim;
            public int XoffLim;
            public Byte ByteSize;
            public Byte Parity;
            public Byte StopBits;
            public Byte XonChar;
            public Byte XoffChar;
            public Byte ErrorChar;
            public Byte EofChar;
            public Byte EvtChar;
            public int wReserved1;
        } // end of structure
    } // end of module

    static partial class Module1 {
        public static Form1 F1;
        public static Form2 F2;
        public static int MsrFlag;
        public static short[] X_Data = new short[100];         // X data 
        public static short[] Y_Data = new short[100];         // Y data 
        public static short[] Z_Data = new short[100];         // Z data 
        public static short[] C_Data = new short[100];         // Data Counter
        public static short X_Center;      // X Center Data of Level Setting
        public static short Y_Center;      // Y Center Data of Level Setting
        public static short Z_Center;      // Z Center Data of Level Setting
        public static short C_Center;      // Data Counter of Level Setting
        public static short Index;         // Data Index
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

        [System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = true, EntryPoint = "CreateFileA")]
        public static extern int CreateFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpFileName, int dwDesiredAccess, int dwShareMode, System.IntPtr lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, System.IntPtr hTemplateFile);

        [System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = true, EntryPoint = "SetCommState")]
        public static extern bool SetCommState(int hFile, ref DCB lpDCB);

        [System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = true, EntryPoint = "SetCommTimeouts")]
        public static extern bool SetCommTimeouts(int hFile, ref COMMTIMEOUTS lpCommTimeouts);

        [System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = true, EntryPoint = "WriteFile")]
        public static extern bool WriteFile(int hFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten, System.IntPtr lpOverlapped);

        [System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = true, EntryPoint = "ReadFile")]
        public static extern bool ReadFile(int hFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst = 30)] byte[] lpBuffer, int nNumberOfBytesToRead, ref int lpNumberOfBytesRead, System.IntPtr lpOverlapped);

        [System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = true, EntryPoint = "CloseHandle")]
        public static extern bool CloseHandle(int hObject);
    } // end of module
} // end of namespace
