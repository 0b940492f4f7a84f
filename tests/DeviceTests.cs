/*
 * Each test starts the "device" program in a fresh temporary folder, feeding it a file of Samples
 * lines, and waits for its first line of output. It then points Form1's port box at COM1 inside
 * that folder. Tests drive Form1 by clicking its buttons and check its text boxes and Module1's
 * static fields and arrays. Dispose kills the process and removes the folder, so every test gets
 * its own device and files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Accero.Tests {
    // Jobs that talk to the accelerometer, through Form1's buttons and the stand-in in stubs/.
    public class DeviceTests : IDisposable {
        const int Samples = 20;   // sample k is 1000 + k, 2000 + 2k, 3000 + 3k
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly Process device;
        readonly Form1 form = FormTests.Started();

        public DeviceTests() {
            Directory.CreateDirectory(folder);
            // Line k holds the three values for sample k, so k = 19 writes "1019 2038 3057".
            File.WriteAllLines(Path.Combine(folder, "samples.txt"),
                Enumerable.Range(0, Samples).Select(k => (1000 + k) + " " + (2000 + 2 * k) + " " + (3000 + 3 * k)));
            // The working directory is the temporary folder, so the relative arguments COM1 and
            // samples.txt resolve inside it. Standard output is redirected so the ReadLine below
            // can block until the program has written its first line.
            device = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device"), "COM1 samples.txt") {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
            device.StandardOutput.ReadLine();   // the link is there
            form.TextBox1.Text = Path.Combine(folder, "COM1");
        }

        public void Dispose() {
            // The process is killed and waited for before the folder is deleted, because it has
            // its working directory and files there.
            device.Kill();
            device.WaitForExit();
            form.Dispose();
            Directory.Delete(folder, true);
        }

        void Connect() {
            form.Button1.PerformClick();
            Assert.Equal("Connect", form.TextBox2.Text);
        }

        [Fact]
        public void ConnectAnswersConnectAndTellsPortsThatCantBeUsed() {
            Connect();
            // Each entry in /proc/self/fd is one open descriptor of this process, so an equal
            // count after connecting again shows the earlier handle was released.
            int open = Directory.GetFiles("/proc/self/fd").Length;
            Connect();   // again: the first port is closed, not left open
            Assert.Equal(open, Directory.GetFiles("/proc/self/fd").Length);
            form.TextBox1.Text = Path.Combine(folder, "COM9");
            form.Button1.PerformClick();
            Assert.Equal("NoExist", form.TextBox2.Text);
            form.TextBox1.Text = Path.Combine(folder, "samples.txt");   // opens, but is no port
            form.Button1.PerformClick();
            Assert.Equal("NoAns", form.TextBox2.Text);
        }

        [Fact]
        public void LevelSettingDecodesTheCentres() {
            Connect();
            form.Button3.PerformClick();
            // The centres match sample 0 (1000, 2000, 3000), and TextBox3 lists them with a space
            // after each one.
            Assert.Equal(new short[] { 1000, 2000, 3000, 0 },
                new[] { Module1.X_Center, Module1.Y_Center, Module1.Z_Center, Module1.C_Center });
            Assert.Equal("1000 2000 3000 ", form.TextBox3.Text);
        }

        [Fact]
        public void MeasuringRunsUntilStopAndMarksTheEnd() {
            Connect();
            // Button5's click does not return until measuring ends, so Button7 is clicked from
            // this timer's tick, 500 ms later, while that click is still waiting.
            var stop = new Timer { Interval = 500 };
            stop.Tick += (sender, e) => { stop.Stop(); form.Button7.PerformClick(); };
            stop.Start();
            form.Button5.PerformClick();   // returns once 計測停止 ends measuring
            Assert.Equal("End of Mesure", form.TextBox5.Text);
            Assert.True(Module1.Index >= 18 && Module1.Index % 9 == 0, "Index " + Module1.Index);
            for (int k = 0; k < Module1.Index; k++) {
                // The device reads its file in a loop, so values wrap every Samples lines while
                // the counter keeps rising. For k = 25 the expected values are 1005, 2010, 3015
                // and a counter of 25.
                Assert.Equal(new[] { 1000 + k % Samples, 2000 + 2 * (k % Samples), 3000 + 3 * (k % Samples), k },
                    new int[] { Module1.X_Data[k], Module1.Y_Data[k], Module1.Z_Data[k], Module1.C_Data[k] });
            }
            // The slot just after the last stored sample holds 32767 to mark the end.
            Assert.Equal(32767, Module1.X_Data[Module1.Index]);
            Assert.Equal(32767, Module1.C_Data[Module1.Index]);
        }

        [Fact]
        public void MeasuringStopsWhenTheArraysAreFull() {
            Connect();
            // Nothing clicks stop here, so measuring ends only when Index runs up against
            // CountMax.
            form.Button5.PerformClick();   // about 100 s at the stand-in's 100 samples a second
            Assert.Equal("End of Mesure", form.TextBox5.Text);
            Assert.True(Module1.Index <= Module1.CountMax, "Index " + Module1.Index);
            Assert.Equal(32767, Module1.X_Data[Module1.Index]);
        }

        [Fact]
        public void InitialiseClearsTheBufferAndTheFlag() {
            Connect();
            // The flag is set to -1 first, so reading 0 afterwards shows that Button6 reset it.
            Module1.MsrFlag = -1;
            form.Button6.PerformClick();
            Assert.Equal("OK", form.TextBox4.Text);
            Assert.Equal(0, Module1.MsrFlag);
        }

        [Fact]
        public void ExitClosesThePortAndBothWindows() {
            // The clicks run inside Application.Run's message loop, which returns only after
            // Button2 has closed the form.
            var exit = new Timer { Interval = 100 };
            exit.Tick += (sender, e) => {
                exit.Stop();
                Connect();
                form.Button4.PerformClick();
                form.Button2.PerformClick();
            };
            exit.Start();
            form.Hide();
            Application.Run(form);   // returns once 終了 closes the window
            Assert.True(form.IsDisposed);
            Assert.True(Module1.F2.IsDisposed);
            Assert.False(Module1.F2.Timer1.Enabled);
            // hComm is private, so it is read by reflection, and CloseHandle failing on it shows
            // the port was already closed.
            int hComm = (int)typeof(Form1).GetField("hComm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.False(Module1.CloseHandle(hComm));   // already closed
            // F2 is disposed at this point, so a new Form2 is stored for later tests.
            Module1.F2 = new Form2();
        }
    }
}
