using System;
using System.Drawing;
using System.Windows.Forms;

namespace Accero {
    partial class Form2 : Form {

        /// <summary>
        /// グラフ描画
        /// </summary>
        private void Draw(PaintEventArgs e) {
            //グラフ用の領域設定
            int Xmst = 10;
            int Ymst = 10;
            int Xsiz = 620;
            int Ysiz = 380;
            Rectangle Grph = new Rectangle(Xmst, Ymst, Xsiz, Ysiz);

            //グラフ枠線描画
            Pen frmpen = new Pen(Color.Black, 10);
            e.Graphics.DrawRectangle(frmpen, Grph);

            //グラフ目盛線描画（横線）
            Pen linepen = new Pen(Color.Black);
            e.Graphics.DrawLine(linepen, Xmst, 390 / 2, Xmst + Xsiz, 390 / 2);
            for (int i = -1000; i <= 1000; i = i + 1000) {
                e.Graphics.DrawLine(linepen, Xmst, (int)(Ymst + Ysiz / 2 - (double)i * Ysiz / 2 / 45000), Xmst + 30, (int)(Ymst + Ysiz / 2 - (double)i * Ysiz / 2 / 45000));
            }

            //グラフ目盛線描画（縦線）
            e.Graphics.DrawLine(linepen, Xmst + Xsiz / 2, Ymst, Xmst + Xsiz / 2, Ymst + 10);
            for (int i = 100; i < 1200; i = i + 100) {
                e.Graphics.DrawLine(linepen, (int)(Xmst + Xsiz / 2 + (double)i * Xsiz / 2 / 12000), Ymst, (int)(Xmst + Xsiz / 2 + (double)i * Xsiz / 2 / 12000), Ymst + 10);
            }

            //グラフ目盛数字描画
            string sx0 = "0";
            string sx1 = "1000";
            string sx2 = "-1000";
            Single fontsz = ((Single)(12));
            Font fonty = new Font("Arial", fontsz);
            e.Graphics.DrawString(sx0, fonty, Brushes.Black, (float)(Xmst + 620 / 2), 20.0f);
            e.Graphics.DrawString(sx1, fonty, Brushes.Black, (float)(Xmst - 8), (float)(Ymst + 390 / 2 - 1000 * 390 / 2 / 45000));
            e.Graphics.DrawString(sx2, fonty, Brushes.Black, (float)(Xmst - 8), (float)(Ymst + 390 / 2 + 1000 * 390 / 2 / 45000));

            //描画
            Pen graphpen;
            for (int i = 0; i < Module1.CountMax; i++) {
                int x0 = (int)((Xmst + Xsiz / 2 + (double)Module1.X_Data[i] * Xsiz / 2 / 12000));
                int y0 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i] * Ysiz / 2 / 45000));
                int x1 = (int)((Xmst + Xsiz / 2 + (double)Module1.X_Data[i + 1] * Xsiz / 2 / 12000));
                int y1 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i + 1] * Ysiz / 2 / 45000));
                graphpen = new Pen(Color.Blue, 3);
                e.Graphics.DrawLine(graphpen, x0, y0, x1, y1);
                int x2 = (int)((Xmst + Xsiz / 2 + (double)Module1.Z_Data[i] * Xsiz / 2 / 12000));
                int y2 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i] * Ysiz / 2 / 45000));
                int x3 = (int)((Xmst + Xsiz / 2 + (double)Module1.Z_Data[i + 1] * Xsiz / 2 / 12000));
                int y3 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i + 1] * Ysiz / 2 / 45000));
                graphpen = new Pen(Color.Red, 3);
                e.Graphics.DrawLine(graphpen, x2, y2, x3, y3);
            }
        }
    } // end of class F2
} // end of namespace
