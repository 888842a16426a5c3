/*
 * Gets the shell's thumbnail of a file through the interfaces declared in InteropShell: the
 * desktop folder parses the file's folder, the bound folder parses the file name, and the file's
 * IExtractImage draws a bitmap of the requested size. When the shell gives no thumbnail at any
 * step, the answer is a blank picture of that size, so callers can always show the result. The
 * PIDLs and the bitmap handle are freed before returning.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RaldeRo
{
    internal static class Thumbnails
    {
        public static Image ExtractThumbNail(FileInfo file, Size size)
        {
            IShellFolder desktop = null;
            IShellFolder cartella = null;
            IntPtr pidlCartella = IntPtr.Zero;
            IntPtr pidlFile = IntPtr.Zero;
            IntPtr hBitmap = IntPtr.Zero;
            try
            {
                int letti = 0, attributi = 0;
                if (NativeMethods.SHGetDesktopFolder(ref desktop) != 0 || desktop == null)
                    return new Bitmap(size.Width, size.Height);
                if (desktop.ParseDisplayName(IntPtr.Zero, IntPtr.Zero, file.DirectoryName, ref letti, ref pidlCartella, ref attributi) != 0)
                    return new Bitmap(size.Width, size.Height);
                Guid iidCartella = typeof(IShellFolder).GUID;
                if (desktop.BindToObject(pidlCartella, IntPtr.Zero, ref iidCartella, ref cartella) != 0 || cartella == null)
                    return new Bitmap(size.Width, size.Height);
                if (cartella.ParseDisplayName(IntPtr.Zero, IntPtr.Zero, file.Name, ref letti, ref pidlFile, ref attributi) != 0)
                    return new Bitmap(size.Width, size.Height);
                Guid iidEstrai = typeof(IExtractImage).GUID;
                if (cartella.GetUIObjectOf(0, 1, new[] { pidlFile }, ref iidEstrai, out _, out object oggetto) != 0 || !(oggetto is IExtractImage estrai))
                    return new Bitmap(size.Width, size.Height);

                StringBuilder percorso = new StringBuilder(260);
                int priorita = 0;
                Size dimensione = size;
                int flags = (int)(IEIFLAG.IEIFLAG_ORIGSIZE | IEIFLAG.IEIFLAG_QUALITY);
                if (estrai.GetLocation(percorso, percorso.Capacity, ref priorita, ref dimensione, 32, ref flags) < 0 ||
                    estrai.Extract(out hBitmap) != 0 || hBitmap == IntPtr.Zero)
                    return new Bitmap(size.Width, size.Height);
                return Image.FromHbitmap(hBitmap);
            }
            catch
            {
                return new Bitmap(size.Width, size.Height);
            }
            finally
            {
                if (hBitmap != IntPtr.Zero) NativeMethods.DeleteObject(hBitmap);
                if (pidlFile != IntPtr.Zero) Marshal.FreeCoTaskMem(pidlFile);
                if (pidlCartella != IntPtr.Zero) Marshal.FreeCoTaskMem(pidlCartella);
            }
        }
    }
}
