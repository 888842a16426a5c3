/*
 * Runs an action on a control's UI thread, directly when already on it; UIThread queues without
 * waiting, UIThreadInvoke waits for completion. Rename gives a file a new name in its own folder.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RaldeRo
{
    internal static class ControlExtensions
    {
        public static void UIThread(this Control control, Action code)
        {
            if (control.InvokeRequired) control.BeginInvoke(code); else code();
        }
        public static void UIThreadInvoke(this Control control, Action code)
        {
            if (control.InvokeRequired) control.Invoke(code); else code();
        }
        public static void Rename(this System.IO.FileInfo file, string nuovoNome)
        {
            file.MoveTo(System.IO.Path.Combine(file.DirectoryName, nuovoNome));
        }
    }
}
