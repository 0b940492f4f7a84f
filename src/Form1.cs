/*
 * Drives an accelerometer over a serial port. Button1 opens the named COM port, sets 19200 baud
 * and timeouts, and checks the device's reply. Button3 reads the level-setting centre values.
 * Button5 loops, polling the device and storing nine samples per reply into the shared Module1
 * arrays for as long as MsrFlag stays -1; Button2, Button6 and Button7 end that loop by clearing
 * MsrFlag while it yields through DoEvents. Button4 shows the Form2 graph, which reads the same
 * arrays, and Button8 writes the centres and samples to a CSV file. All handlers share one port
 * handle, one timeout structure and one receive buffer, so Button1 must connect before the others
 * talk to the device.
 */
using System;
using System.Windows.Forms;

namespace Accero {
    public partial class Form1 : Form {
        //宣言
        Module1.DCB stDCB = new Module1.DCB();
        /// <summary>
        /// Shared by every handler. Each one changes only ReadTotalTimeoutMultiplier and reapplies
        /// the whole structure, so the other fields keep the values set by TimeOutSet.
        /// </summary>
        Module1.COMMTIMEOUTS timeOut = new Module1.COMMTIMEOUTS();
        /// <summary>
        /// Port handle from CreateFile. It is 0 until Button1 runs and -1 when opening failed.
        /// Every command handler writes through it, so Button1 must have connected first.
        /// </summary>
        int hComm;
        string wDATA;
        /// <summary>
        /// Receive buffer of 129 bytes, reused by every read and never cleared. Bytes past rLen are
        /// left over from earlier replies, which is why each parse checks rLen first.
        /// </summary>
        byte[] rDATA;
        /// <summary>
        /// Character count of wDATA. The commands are plain ASCII, so it equals the number of bytes
        /// WriteFile sends.
        /// </summary>
        int dLen;
        int wLen;
        /// <summary>
        /// Bytes actually returned by the last ReadFile. A read that times out still succeeds, just
        /// with a smaller count.
        /// </summary>
        int rLen;
        /// <summary>
        /// bRet holds the last setup or write result; rRet holds the last read result.
        /// </summary>
        bool bRet;
        bool rRet;
        string CommName;        

        [STAThread]
        public static void Main() {
            // Runs the form on this thread's message loop. Closing the form, as Button2 does, ends
            // the program.
            Application.Run(new Form1());
        }

        public Form1() {
            base.Load += new EventHandler(Form1_Load);
            // 129 bytes leaves room for the 110-byte reads made by Button5.
            rDATA = new byte[128 + 1];
            InitializeComponent();
        }

        /// <summary>
        /// Win32 caps a read at ReadTotalTimeoutMultiplier times the bytes requested plus
        /// ReadTotalTimeoutConstant, in milliseconds. It also ends a read early once the gap
        /// between bytes passes ReadIntervalTimeout. For Button1's 30-byte read the cap is 30000 ×
        /// 30 + 10 = 900010 ms.
        /// </summary>
        private void TimeOutSet() {
            timeOut.ReadIntervalTimeout = 10;
            timeOut.ReadTotalTimeoutConstant = 10;
            timeOut.ReadTotalTimeoutMultiplier = 30000;
            timeOut.WriteTotalTimeoutMultiplier = 10;
            timeOut.WriteTotalTimeoutConstant = 30;
            bRet = Module1.SetCommTimeouts(hComm, ref timeOut);
        }

        //Load events 
        private void Form1_Load(object sender, EventArgs e) {
            // The first use of Module1 runs its static initializers, which build a Form1 and a
            // Form2. This line then points F1 at the running form instead.
            Accero.Module1.F1 = this;

            TextBox2.Text = "";
            Module1.CloseHandle(0);
        }

        //Button1 Clicked
        private void Button1_Click(object sender, EventArgs e) {
            // CommName is passed by reference as an ANSI string, for example COM1 from TextBox1.
            CommName = TextBox1.Text;
            Module1.CloseHandle(hComm);       // Close the port of an earlier Connect
            // Requests read and write access with no sharing and opens an existing device (3 =
            // OPEN_EXISTING, 128 = normal attributes). A return of -1 means the port could not be
            // opened.
            hComm = Module1.CreateFile(ref CommName, unchecked((int)0x80000000) | 0x40000000, 0, IntPtr.Zero, 3, 128, IntPtr.Zero);
            if ((hComm != -1)) {
                // Only these fields are set, so the rest of stDCB keeps its zero defaults. Parity
                // 0 and StopBits 0 mean no parity and one stop bit.
                stDCB.BaudRate = 19200;
                stDCB.fBitFields = 4129;       // Setup the parameter of COM-Port
                stDCB.ByteSize = 8;
                stDCB.Parity = 0;
                stDCB.StopBits = 0;
                bRet = Module1.SetCommState(hComm, ref stDCB);
                TimeOutSet();                 // Timeout Setting For Read/Write Command

                if (bRet) {
                    // Lets pending paint and input messages run before the blocking write and
                    // read.
                    System.Windows.Forms.Application.DoEvents();
                    wDATA = "#SC01\r";            // Output RS-232C ready check command
                    dLen = Microsoft.VisualBasic.Strings.Len(wDATA);
                    bRet = Module1.WriteFile(hComm, ref wDATA, dLen, ref wLen, IntPtr.Zero);
                    if (bRet) {                   // Check data is already output or not

                        // Busy wait on the UI thread. The form does not respond while it runs, and
                        // its length depends on processor speed.
                        int i = 0;
                        do {                                     // Time delay wait to receive data from the device
                            i = (i + 1);
                        } while ((i <= 10000000));
                        // Reads up to 30 bytes. The reply may be shorter, so the checks below rely
                        // on rLen rather than bRet.
                        bRet = Module1.ReadFile(hComm, rDATA, 30, ref rLen, IntPtr.Zero);

                        // The single & evaluates every check. Indexes 0 to 2 always lie inside the
                        // 129-byte buffer, so this cannot throw even on a short reply.
                        if (((rLen >= 3) & (rDATA[0] == 36) & (rDATA[1] == 115) & (rDATA[2] == 99))) {    // "$sc"+CR+LF
                            TextBox2.Text = "Connect";             // ready check return
                            Module1.MsrFlag = 0;                 // statr mesuring condition flag : 0  Connect OK
                        } else {
                            TextBox2.Text = "Fault";           // fault connection
                        }
                    } else {
                        TextBox2.Text = "False";               // write failer
                    }
                } else {
                    TextBox2.Text = "NoAns";          // no answer
                }
            } else {
                TextBox2.Text = "NoExist";         // Device unconnected
            }
        }

        // [EX]Button2 Clicked
        private void Button2_Click(object sender, EventArgs e) {
            // Clearing MsrFlag ends a running Button5 loop at its next pass.
            Module1.MsrFlag = 0;

            timeOut.ReadTotalTimeoutMultiplier = 3000;      // time-out
            bRet = Module1.SetCommTimeouts(hComm, ref timeOut);
            wDATA = "#TD1AA10\r";                 // Stop output
            dLen = Microsoft.VisualBasic.Strings.Len(wDATA);
            bRet = Module1.WriteFile(hComm, ref wDATA, dLen, ref wLen, IntPtr.Zero);
            // Stops the graph's periodic redraw before its form is closed.
            Accero.Module1.F2.Timer1.Stop();
            Module1.CloseHandle(hComm);
            Accero.Module1.F2.Close();
            // Closing the main form ends Application.Run, and with it the program.
            this.Close();
        }

        //EX10  Level Setting Clicked
        private void Button3_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.Application.DoEvents();

            TextBox3.Text = "";                   // TextBox Clear
            // For the 30-byte read below, this caps the wait at 3000 × 30 + 10 = 90010 ms.
            timeOut.ReadTotalTimeoutMultiplier = 3000; // Change timeoutvalue
            bRet = Module1.SetCommTimeouts(hComm, ref timeOut);
            wDATA = "#TD1AA13\r";         // Level setting command transmission
            dLen = Microsoft.VisualBasic.Strings.Len(wDATA);
            bRet = Module1.WriteFile(hComm, ref wDATA, dLen, ref wLen, IntPtr.Zero);
            // If the write fails, no read is made and the text box stays cleared.
            if (bRet) {                    // Receive response
                rRet = Module1.ReadFile(hComm, rDATA, 30, ref rLen, IntPtr.Zero);
                // A valid reply has at least 13 bytes: a marker byte 64 at index 0, then four
                // three-character fields at 1–3, 4–6, 7–9 and 10–12.
                if ((rRet & rLen >= 13 & rDATA[0] == 64)) {
                    System.Windows.Forms.Application.DoEvents();

                    //Ascii→数値変換(X=A000)
                    Module1.X_Center = 0;
                    // Each character becomes a digit by subtracting 48 ('0'), and the digits are
                    // accumulated in base 16. For example, the characters 123 give ((1 × 16) + 2)
                    // × 16 + 3 = 291.
                    for (int i = 1; i <= 3; i++) {
                        Module1.X_Center = ((short)((Module1.X_Center * 16) + (rDATA[i] - 48)));
                    } // end of for

                    //Ascii→数値変換(Y=00B3)
                    Module1.Y_Center = 0;
                    // Same three-character conversion for Y, using bytes 4 to 6.
                    for (int i = 4; i <= 6; i++) {
                        Module1.Y_Center = ((short)((Module1.Y_Center * 16) + (rDATA[i] - 48)));
                    } // end of for

                    //Ascii→数値変換(Z=00C9)
                    Module1.Z_Center = 0;
                    for (int i = 7; i <= 9; i++) {
                        Module1.Z_Center = ((short)((Module1.Z_Center * 16) + (rDATA[i] - 48)));
                    } // end of for

                    //Ascii→数値変換(C=000E)
                    Module1.C_Center = 0;
                    // C is decoded from bytes 10 to 12 into C_Center, which Button8 saves in the
                    // centre row.
                    for (int i = 10; i <= 12; i++) {
                        Module1.C_Center = ((short)((Module1.C_Center * 16) + (rDATA[i] - 48)));
                    } // end of for

                    // Every pass writes the same four values, so the box ends up with one line of
                    // the X, Y, Z and C centres whatever rLen is.
                    for (int j = 1; j <= rLen - 1; j++) {
                        //一行にてXYZデータ表示
                        TextBox3.Text = Microsoft.VisualBasic.Strings.Format(Module1.X_Center, "#### ") + Microsoft.VisualBasic.Strings.Format(Module1.Y_Center, "#### ") + Microsoft.VisualBasic.Strings.Format(Module1.Z_Center, "#### ") + Microsoft.VisualBasic.Strings.Format(Module1.C_Center, "####");
                    } // end of for
                } else {
                    // Reached on a failed read, a short reply or a wrong marker byte. The centre
                    // values keep their previous contents.
                    TextBox3.Text = "Error";            //Error
                }
            }
        }

        // [EX]Button4 Clicked
        private void Button4_Click(object sender, EventArgs e) {
            // Closing Form2 disposes it, so a closed graph cannot be shown again and a new
            // instance is built. Its Load handler then stores itself in Module1.F2.
            if (Accero.Module1.F2.IsDisposed) {       // The graph was closed: open a new one
                Accero.Module1.F2 = new Form2();
            }
            Accero.Module1.F2.Show();
        }

        //ContinuMeasure
        private void Button5_Click(object sender, System.EventArgs e) {

            int i;
            int j;

            System.Windows.Forms.Application.DoEvents();

            TextBox5.Text = "Start";
            // Restarts storage at slot 0, so earlier samples are overwritten.
            Module1.Index = 0;

            // The loop below runs while MsrFlag stays -1. Button2, Button6, Button7, Form2's
            // Display and the buffer-full test below all end it by setting MsrFlag to 0.
            Module1.MsrFlag = -1;                 // Measurement flag (-1: start OK)
            // The 110-byte reads below are capped at 10000 × 110 + 10 = 1100010 ms.
            timeOut.ReadTotalTimeoutMultiplier = 10000;  // Change timeoutvalue
            bRet = Module1.SetCommTimeouts(hComm, ref timeOut);
            wDATA = "#TD1AA10\r";             // Buffer Clear command transmission
            dLen = Microsoft.VisualBasic.Strings.Len(wDATA);
            bRet = Module1.WriteFile(hComm, ref wDATA, dLen, ref wLen, IntPtr.Zero);
            if ((bRet)) {
                // Runs inside this click handler. The DoEvents call on each pass is what lets the
                // other buttons and the graph timer run and clear MsrFlag.
                while (Module1.MsrFlag == -1) {  // All Measurement data input
                    System.Windows.Forms.Application.DoEvents();
                    wDATA = "#TD1AA11\r";     // Buffercoutn check commnad transmission
                    dLen = Microsoft.VisualBasic.Strings.Len(wDATA);
                    bRet = Module1.WriteFile(hComm, ref wDATA, dLen, ref wLen, IntPtr.Zero);
                    // Requests the next block and reads it. A failed or short read stores nothing,
                    // and the loop simply asks again.
                    rRet = Module1.ReadFile(hComm, rDATA, 110, ref rLen, IntPtr.Zero);
                    if (rRet) {
                        // A block is one marker byte followed by nine 12-byte records. Record 8
                        // ends at index 8 × 12 + 12 = 108, so 109 bytes are needed.
                        if (rLen >= 109 & rDATA[0] == 64) {
                            j = 0;
                            // Record j holds X, Y, Z and C as three characters each, at offsets
                            // 12j+1 to 12j+12. They are decoded the same way as the level-setting
                            // reply.
                            do {
                                System.Windows.Forms.Application.DoEvents();
                                Module1.X_Data[Module1.Index] = 0;
                                for (i = 1; i <= 3; i++) {
                                    Module1.X_Data[Module1.Index] = ((short)((Module1.X_Data[Module1.Index] * 16) + (rDATA[(j * 12) + i] - 48)));
                                } // end of for

                                Module1.Y_Data[Module1.Index] = 0;
                                for (i = 4; i <= 6; i++) {
                                    Module1.Y_Data[Module1.Index] = ((short)((Module1.Y_Data[Module1.Index] * 16) + (rDATA[(j * 12) + i] - 48)));
                                } // end of for

                                Module1.Z_Data[Module1.Index] = 0;
                                for (i = 7; i <= 9; i++) {
                                    Module1.Z_Data[Module1.Index] = ((short)((Module1.Z_Data[Module1.Index] * 16) + (rDATA[(j * 12) + i] - 48)));
                                } // end of for

                                Module1.C_Data[Module1.Index] = 0;
                                for (i = 10; i <= 12; i++) {
                                    Module1.C_Data[Module1.Index] = ((short)((Module1.C_Data[Module1.Index] * 16) + (rDATA[(j * 12) + i] - 48)));
                                } // end of for

                                Module1.Index = Module1.Index + 1;
                                j = (j + 1);
                            } while ((j <= 8));
                            // Index grows by 9 per block. At 9999 the test 9999 + 9 > 10000 stops
                            // the loop, while at 9990 it continues, so Index never passes
                            // CountMax.
                            if ((Module1.Index + 9 > Module1.CountMax)) {   // No room for 9 more samples and the end mark
                                Module1.MsrFlag = 0;
                            }
                        }
                    }
                } // end of while

                // Reached however the loop ended, including a stop from another button.
                TextBox5.Text = "End of Mesure";
                // Index is not advanced past this mark. Form2's Display therefore never draws it,
                // but Button8, which writes up to Index inclusive, saves it as the last row.
                Module1.X_Data[Module1.Index] = 32767;     // 入力終了マーク＆トータルデータ数取得(int型データあるため)
                Module1.Y_Data[Module1.Index] = 32767;
                Module1.Z_Data[Module1.Index] = 32767;
                Module1.C_Data[Module1.Index] = 32767;
            }
        }

        //EX6 Button6:Clear & change setting
        private void Button6_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.Application.DoEvents();
            TextBox4.Text = "";    // TextBox4 Clear
            // This handler only writes, so the new read timeout applies to later reads until
            // another handler sets its own value.
            timeOut.ReadTotalTimeoutMultiplier = 300; // Change timeoutvalue
            bRet = Module1.SetCommTimeouts(hComm, ref timeOut);
            wDATA = "#TD1AA10\r";         // Buffer Clear command transmission
            dLen = Microsoft.VisualBasic.Strings.Len(wDATA);
            bRet = Module1.WriteFile(hComm, ref wDATA, dLen, ref wLen, IntPtr.Zero);
            // OK only means the write succeeded; no reply is read.
            if ((bRet)) {                 // Receive OK-Data
                TextBox4.Text = "OK";    // TextBox
				// Ends a running Button5 loop.
				Module1.MsrFlag = 0;           // Measurement flag
            }
        }

        // [EX]Button7 Clicked
        private void Button7_Click(object sender, EventArgs e) {
            // Button5's loop sees this on its next pass and stops. Samples already stored are
            // kept.
            Module1.MsrFlag = 0;
            // Also halts Form2's redraw every 2000 ms.
            Accero.Module1.F2.Timer1.Stop();
        }

        //EX9 SaveButton_Click Subroutine
        private void Button8_Click(object sender, EventArgs e) {
            int i;
            DialogResult result;

            System.Windows.Forms.SaveFileDialog MyDialog = new System.Windows.Forms.SaveFileDialog();

            bRet = (System.Windows.Forms.MessageBox.Show("ファイルに保存します。") != System.Windows.Forms.DialogResult.None);

            MyDialog.Filter = "data file(*.csv)|*.csv|all file(*.*)|*.*";
            MyDialog.FilterIndex = 1;

            MyDialog.RestoreDirectory = true;
            result = MyDialog.ShowDialog();   /* filedialon */

            // Only Cancel skips writing the file.
            if (result != System.Windows.Forms.DialogResult.Cancel) {
                // File number 1 is opened in Output mode, which replaces any existing file with
                // that name.
                Microsoft.VisualBasic.FileSystem.FileOpen(1, MyDialog.FileName, Microsoft.VisualBasic.OpenMode.Output, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
                // Output Measurement Titles
                Microsoft.VisualBasic.FileSystem.Write(1, "X_Data");
                Microsoft.VisualBasic.FileSystem.Write(1, "Y_Data");
                Microsoft.VisualBasic.FileSystem.Write(1, "Z_Data");
                // Write separates fields with commas and puts quotes around strings, and WriteLine
                // ends the row. Each group of four calls therefore makes one CSV line.
                Microsoft.VisualBasic.FileSystem.WriteLine(1, "Counter");

                //Output Levelsetting Datas
                Microsoft.VisualBasic.FileSystem.Write(1, Module1.X_Center);
                Microsoft.VisualBasic.FileSystem.Write(1, Module1.Y_Center);
                Microsoft.VisualBasic.FileSystem.Write(1, Module1.Z_Center);
                Microsoft.VisualBasic.FileSystem.WriteLine(1, Module1.C_Center);

                //Output Measurement Datas
                for (i = 0; i <= Module1.Index; i++) {
                    // Rows run from 0 to Index inclusive, so after Button5 the last row is the
                    // 32767 end mark.
                    Microsoft.VisualBasic.FileSystem.Write(1, Module1.X_Data[i]);
                    Microsoft.VisualBasic.FileSystem.Write(1, Module1.Y_Data[i]);
                    Microsoft.VisualBasic.FileSystem.Write(1, Module1.Z_Data[i]);
                    Microsoft.VisualBasic.FileSystem.WriteLine(1, Module1.C_Data[i]);
                }
                // Releases file number 1 so the next save can reuse it.
                Microsoft.VisualBasic.FileSystem.FileClose(1);
            }
        }
    } // end of class F1
} // end of namespace
