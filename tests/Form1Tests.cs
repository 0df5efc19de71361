/*
 * The tests paint a fresh Form1 into a bitmap the size of the program's picture and compare pixels
 * against that picture, so any pixel that differs counts as drawn by the form. Paint and click
 * events are raised directly on the form instead of through user input.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class Form1Tests
{
    /// <summary>
    /// The test output folder is three levels below the repository root, so this climbs up and into
    /// src/bin/Debug.
    /// </summary>
    static readonly string 실행폴더 =
        Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/bin/Debug"));
    readonly Bitmap picture;
    readonly Form1 form;

    public Form1Tests()
    {
        // The program runs from src/bin/Debug and finds its picture from there.
        Directory.SetCurrentDirectory(실행폴더);
        picture = new Bitmap(Path.Combine(실행폴더, "../../포토샵 원본.png"));
        form = new Form1();
    }

    static void Raise(Form1 form, string method, EventArgs e)
    {
        // OnPaint and OnClick are protected on Control, so they are reached by reflection; Invoke
        // still dispatches virtually to the form's overrides.
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { e });
    }

    Bitmap Paint()
    {
        Bitmap bmp = new Bitmap(picture.Width, picture.Height);
        using (Graphics g = Graphics.FromImage(bmp))
            Raise(form, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
        return bmp;
    }

    bool Tinted(Bitmap bmp, int x, int y)
    {
        // ARGB integers are compared because Color equality also compares names, so two identical
        // colours from different sources could differ.
        return bmp.GetPixel(x, y).ToArgb() != picture.GetPixel(x, y).ToArgb();
    }

    static bool HasRed(Bitmap bmp, int left, int top)
    {
        // The scan covers a 22 by 16 box from the given corner, and any pixel whose red exceeds
        // its green by more than 40 counts as red.
        for (int x = left; x < left + 22; x++)
            for (int y = top; y < top + 16; y++)
            {
                Color c = bmp.GetPixel(x, y);
                if (c.R - c.G > 40) return true;
            }
        return false;
    }

    [Fact]
    public void J1_FirstPaintTakesThePicturesSizeAndMovesToLeft350()
    {
        Bitmap bmp = Paint();
        Assert.Equal(picture.Size, form.Size);
        Assert.Equal(350, form.Left);
        Assert.False(Tinted(bmp, 5, 5));
    }

    [Fact]
    public void J2_DayGridHasTenColumnsDay31InAnEleventhAndDays3And25Red()
    {
        Bitmap bmp = Paint();
        Assert.True(Tinted(bmp, 361, 41));    // day 1
        Assert.True(Tinted(bmp, 591, 75));    // day 31 at (590, 74)
        Assert.False(Tinted(bmp, 591, 41));   // nothing at column 11 of row 1
        Assert.True(HasRed(bmp, 406, 40));    // day 3
        Assert.True(HasRed(bmp, 452, 74));    // day 25
        Assert.False(HasRed(bmp, 429, 40));   // day 4
    }

    [Fact]
    public void J3_HourGridHasEightColumnsAndThreeRows()
    {
        Bitmap bmp = Paint();
        Assert.True(Tinted(bmp, 626, 41));    // hour 0 at (625, 40)
        Assert.True(Tinted(bmp, 787, 75));    // hour 23, column 8, row 3
        Assert.False(Tinted(bmp, 810, 41));   // no ninth column
    }

    [Fact]
    public void J4_AClickClosesTheForm()
    {
        form.Show();
        Raise(form, "OnClick", EventArgs.Empty);
        Assert.True(form.IsDisposed);
    }
}
