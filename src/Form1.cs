/*
 * Shows a borderless, topmost window whose background is a bitmap loaded once in the constructor,
 * with two grids of translucent cells painted over it: days 1 to 31 and hours 0 to 23. Each Paint
 * event draws the background first, which also sizes the window to the bitmap, then draws the
 * grids on top. Clicking anywhere on the form closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        Bitmap bmpBackground;
        /// <summary>
        /// When false, the grid boxes are still filled but no numbers are drawn in them.
        /// </summary>
        bool 테스트날짜출력 = true;

        public Form1()
        {
            InitializeComponent();
            // The path is relative, so it resolves against the process's working directory.
            bmpBackground = new Bitmap(@"../../포토샵 원본.png");
        }

        private void Form1_Click(object sender, EventArgs e)
        {
            // The form has no border or title bar, so a click is the way it closes.
            Close();
        }

        #region Paint Method

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DrawBackground(g);
            DrawDateTime(g);
        }

        void DrawBackground(Graphics g)
        {
            g.DrawImage(bmpBackground,
                new Rectangle(new Point(), bmpBackground.Size),
                new Rectangle(new Point(), bmpBackground.Size),
                GraphicsUnit.Pixel);

            // The form is resized to the bitmap and moved to x 350 only while its size differs
            // from the bitmap, so later paints leave it alone.
            if (Size != bmpBackground.Size)
            {
                Size = bmpBackground.Size;
                Left = 350;
            }
        }

        void DrawDateTime(Graphics g)
        {
            SolidBrush sbBox1 = new SolidBrush(Color.FromArgb(35, 255, 255, 255));
            SolidBrush sbBox2 = new SolidBrush(Color.FromArgb(35, 255, 255, 255));

            SolidBrush sbText1 = new SolidBrush(Color.FromArgb(180, 180, 180));
            SolidBrush sbText2 = new SolidBrush(Color.FromArgb(180, 180, 180));

            float 글자크기1 = 13.0f;
            float 글자크기2 = 13.0f;
            Font font1 = new Font("Comic Sans MS", 글자크기1, FontStyle.Regular, GraphicsUnit.Pixel);
            Font font2 = new Font("Comic Sans MS", 글자크기2, FontStyle.Regular, GraphicsUnit.Pixel);

            Size size1 = new Size(22, 16);
            Size size2 = new Size(22, 16);

            Point starting1 = new Point(360, 40);
            // The hour grid starts 265 pixels to the right of the day grid, on the same row.
            Point starting2 = new Point(starting1.X + 265, starting1.Y);

            // Adds one extra pixel per column and row, so cells step 23 by 17 and leave a 1-pixel
            // gap, e.g. i = 13 gives column 3, row 1, at (360+66+3, 40+16+1) = (429, 57).
            Point add1 = new Point(1, 1);
            Point add2 = new Point(1, 1);

            for (int i = 0; i < 31; i++)
            {
                Point p;
                if (i < 30)
                {
                    p = new Point(starting1.X + (size1.Width) * (i % 10),
                                  starting1.Y + (size1.Height) * (i / 10));
                    p.Offset(add1.X * (i % 10), add1.Y * (i / 10));
                }
                else
                {
                    // Day 31 does not start a fourth row; it sits in an eleventh column at the end
                    // of the third row, at (590, 74).
                    p = new Point(starting1.X + (size1.Width) * 10,
                                  starting1.Y + (size1.Height) * 2);
                    p.Offset(add1.X * (10), add1.Y * (2));
                }

                g.FillRectangle(sbBox1, new Rectangle(p, size1));

                string day = (i + 1).ToString();
                // Rounds the measured text size up, e.g. 12.3 by 15.1 becomes 13 by 16, so the
                // text's rectangle is no smaller than the measured text.
                Size strSize = SizeFToSize(g.MeasureString(day, font1, int.MaxValue));
                Point strPoint = new Point(p.X + (size1.Width - strSize.Width) / 2,
                                           p.Y + (size1.Height - strSize.Height) / 2);
                // After integer centering, e.g. (22 - 13) / 2 = 4, the text is moved down 2 more
                // pixels.
                strPoint.Offset(0, 2);
                if (테스트날짜출력)
                {
                    // Days 3 and 25 (indices 2 and 24) are drawn in red instead of grey.
                    if (i == 2 || i == 24)
                    {
                        SolidBrush sbTextTemp = new SolidBrush(Color.FromArgb(230, 80, 80));
                        g.DrawString(day, font1, sbTextTemp,
                                     new Rectangle(strPoint, strSize));
                        sbTextTemp.Dispose();
                    }
                    else
                        g.DrawString(day, font1, sbText1,
                                     new Rectangle(strPoint, strSize));
                }
            }

            for (int i = 0; i < 24; i++)
            {
                // Eight columns give three full rows for hours 0 to 23.
                int columnCnt = 8;
                Point p = new Point(starting2.X + (size2.Width) * (i % columnCnt),
                                    starting2.Y + (size2.Height) * (i / columnCnt));
                p.Offset(add2.X * (i % columnCnt), add2.Y * (i / columnCnt));

                g.FillRectangle(sbBox2, new Rectangle(p, size2));

                if (테스트날짜출력)
                {
                    string time = i.ToString();
                    Size strSize = SizeFToSize(g.MeasureString(time, font2, int.MaxValue));
                    Point strPoint = new Point(p.X + (size2.Width - strSize.Width) / 2,
                                               p.Y + (size2.Height - strSize.Height) / 2);
                    strPoint.Offset(0, 2);
                    g.DrawString(time, font2, sbText2,
                                 new Rectangle(strPoint, strSize));
                }
            }

            sbBox1.Dispose();
            sbBox2.Dispose();
            sbText1.Dispose();
            sbText2.Dispose();
            font1.Dispose();
            font2.Dispose();
        }

        Size SizeFToSize(SizeF sizeF)
        {
            // Casting after Math.Ceiling rounds any fraction up, never down.
            return new Size((int)Math.Ceiling(sizeF.Width),
                            (int)Math.Ceiling(sizeF.Height));
        }

        #endregion
    }
}
