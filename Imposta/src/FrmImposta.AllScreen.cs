/*
 * Computes a rectangle spanning all attached screens: the lowest left and top coordinates, and a
 * width and height grown by comparing each screen with the one listed before it. AllScreen does
 * all the work in its constructor and exposes the results as read-only properties.
 */
using System;
using System.Windows.Forms;

namespace Imposta;

public partial class FrmImposta : Form
{

    public struct AllScreen
    {
        /// <summary>
        /// The left and top arguments act as starting minimums, so passing 0 keeps the result at or
        /// below 0. Width and height are overwritten by the first screen.
        /// </summary>
        public AllScreen(int width, int height, int left, int top)
        {
            for (int count = 0; count < Screen.AllScreens.Length; count++)
            {
                Screen scr = Screen.AllScreens[count];
                if (scr.Bounds.X < left)
                    left = scr.Bounds.X;
                if (scr.Bounds.Y < top)
                    top = scr.Bounds.Y;
                if (count == 0)
                {
                    width = scr.Bounds.Width;
                    height = scr.Bounds.Height;
                }
                else
                {
                    Screen scrP = Screen.AllScreens[count - 1];
                    // Example: screens at X 0 with width 1920 and at X 1920 with width 1280 give
                    // 1920 + (3200 - 1920) = 3200.
                    if (scr.Bounds.Right > scrP.Bounds.Right)
                        width += scr.Bounds.Right - scrP.Bounds.Right;
                    else if (scr.Bounds.Left < scrP.Bounds.Left)
                        width += Math.Abs(scrP.Bounds.Left - scr.Bounds.Left);
                    if (scr.Bounds.Top < scrP.Bounds.Top)
                        height += scrP.Bounds.Top - scr.Bounds.Top;
                    else if (scr.Bounds.Bottom > scrP.Bounds.Bottom)
                        height += scr.Bounds.Bottom - scrP.Bounds.Bottom;
                }
            }
            Width = width;
            Height = height;
            Left = left;
            Top = top;
            Multi = Screen.PrimaryScreen.Bounds.Width != width | Screen.PrimaryScreen.Bounds.Height != height;
        }
        public int Width { get; }

        public int Height { get; }

        public int Left { get; }

        public int Top { get; }

        public bool Multi { get; }
    }
}
