/*
 * These tests drive Form1 without a device: startup, the graph window Module1.F2, and saving to
 * CSV. Started creates and shows a Form1 and handles pending messages before returning it.
 * Parallel test runs are disabled for the whole assembly, because every test shares Module1's
 * static fields and the WinForms message loop. Tests that close F2 store a new Form2 in its place.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Accero.Tests {
    // Jobs that need no device: start, graph, save.
    public class FormTests {
        internal static Form1 Started() {
            var form = new Form1();
            form.Show();
            // Pending messages are handled here so the window is fully set up before a test looks
            // at it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void StartShowsTheMainWindowThroughItsLoad() {
            var form = Started();
            Assert.True(form.Visible);
            Assert.Same(form, Module1.F1);
            Assert.Equal("加速度計", form.Text);
            Assert.Equal(8, form.Controls.OfType<Button>().Count());
            Assert.Equal(5, form.Controls.OfType<TextBox>().Count());
            Assert.Equal("COM1", form.TextBox1.Text);
            Assert.Equal("", form.TextBox2.Text);
            form.Close();
        }

        [Fact]
        public void GraphDrawsAndStopsMeasuringAtTheRightEdge() {
            var form = Started();
            Module1.Index = 0;
            form.Button4.PerformClick();
            Application.DoEvents();
            var graph = Module1.F2;
            Assert.True(graph.Visible);
            Assert.True(graph.Timer1.Enabled);   // Load started the 2 s redraw
            using (var bitmap = new System.Drawing.Bitmap(graph.ClientSize.Width, graph.ClientSize.Height)) {
                graph.DrawToBitmap(bitmap, graph.ClientRectangle);
                // A black pixel at (12, 100) inside the client area shows that the frame has been
                // drawn.
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), bitmap.GetPixel(12, 100).ToArgb());  // Draw's frame
            }

            // one sample a pixel: the wave fits while Index - 1 stays within the width less 20
            Module1.Index = graph.ClientSize.Width - 19;
            // With a client width of 400, Index 381 gives Index - 1 = 380, exactly the width less
            // 20, so the flag stays -1. At 382 it goes past, and the click sets the flag to 0.
            Module1.MsrFlag = -1;
            graph.Button1.PerformClick();
            Assert.Equal(-1, Module1.MsrFlag);
            Module1.Index += 1;
            graph.Button1.PerformClick();
            Assert.Equal(0, Module1.MsrFlag);

            graph.Close();
            Module1.F2 = new Form2();
            form.Close();
        }

        [Fact]
        public void SaveWritesTheDataAsCsvAndCancelWritesNothing() {
            var form = Started();
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Module1.X_Center = 2048; Module1.Y_Center = 2049; Module1.Z_Center = 2050; Module1.C_Center = 0;
            Module1.Index = 1;
            Module1.X_Data[0] = 1; Module1.Y_Data[0] = 2; Module1.Z_Data[0] = 3; Module1.C_Data[0] = 4;
            // The 32767 row at Index ends the data, and it is written out too: the file holds the
            // header, the centres row, and rows 0 through Index.
            Module1.X_Data[1] = Module1.Y_Data[1] = Module1.Z_Data[1] = Module1.C_Data[1] = 32767;

            Answer(form, path, "Cancel");
            Assert.False(File.Exists(path));
            Answer(form, path, "Save");
            Assert.Equal(new[] {
                "\"X_Data\",\"Y_Data\",\"Z_Data\",\"Counter\"",
                "2048,2049,2050,0",
                "1,2,3,4",
                "32767,32767,32767,32767" }, File.ReadAllLines(path));
            File.Delete(path);
            form.Close();
        }

        // Clicks 保存, then answers its message with OK and its save dialog with the path and a button.
        static void Answer(Form1 form, string path, string button) {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => {
                // OpenForms is copied first, because clicking a button may close a form and change
                // the collection while it is being walked.
                foreach (Form dialog in new ArrayList(Application.OpenForms)) {
                    // The empty combo box is taken as the file-name box.
                    var name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(box => box.Text == "");
                    if (name != null) name.Text = path;
                    var answer = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK" || b.Text == button);
                    // Only one button is clicked per tick and the handler then returns, so the
                    // message box and then the save dialog are each answered on a later tick.
                    if (answer != null) { answer.PerformClick(); return; }
                }
            };
            timer.Start();
            form.Button8.PerformClick();
            // The timer is disposed only after Button8's click returns, because that click does
            // not finish until its dialogs are answered.
            timer.Dispose();
        }
    }
}
