using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace mousehelper7
{
    public partial class ClientbaseMacrobtn : Form
    {
        const int SW_RESTORE = 9;
        static readonly IntPtr HWND_TOP = IntPtr.Zero;
        const uint MOUSEEVENTF_LEFTDOWN = 0x0002;
        const uint MOUSEEVENTF_LEFTUP = 0x0004;
        const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out Rectangle lpRect);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        static extern bool SetCursorPos(int X, int Y);

        [DllImport("user32.dll")]
        static extern void mouse_event(uint dwFlags, int dx, int dy, uint dwData, int dwExtraInfo);

        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);

        /// <summary>
        /// Lists every running process named as in clientbasenametxt as "name,pid".
        /// </summary>
        private void getclientlist()
        {
            listBox3.Items.Clear();
            foreach (Process process in Process.GetProcessesByName(clientbasenametxt.Text.Trim()))
            {
                listBox3.Items.Add($"{process.ProcessName},{process.Id}");
            }
        }

        private void clientcall(int pid)
        {
            IntPtr hWnd = Process.GetProcessById(pid).MainWindowHandle;
            ShowWindow(hWnd, SW_RESTORE);
            SetForegroundWindow(hWnd);
        }

        private Bitmap GetColorAt(Rectangle rect)
        {
            Bitmap bitmap = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(rect.Location, Point.Empty, rect.Size);
            }
            return bitmap;
        }

        /// <summary>
        /// Plays the events while playing stays set: waits Delta ms, moves the cursor to (X, Y),
        /// presses or releases the left button on "down" or "up", and taps the key Sentkey when it
        /// is not 0. The semaphore is held for the whole run.
        /// </summary>
        private async Task playlist(int pid, List<MouseEvent> events)
        {
            await semaphore.WaitAsync();
            try
            {
                foreach (MouseEvent mouseEvent in events)
                {
                    if (!playing)
                    {
                        break;
                    }
                    await Task.Delay(TimeSpan.FromMilliseconds(mouseEvent.Delta));
                    SetCursorPos(mouseEvent.X, mouseEvent.Y);
                    if (string.Equals(mouseEvent.LButton, "down", StringComparison.OrdinalIgnoreCase))
                    {
                        mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0u, 0);
                    }
                    else if (string.Equals(mouseEvent.LButton, "up", StringComparison.OrdinalIgnoreCase))
                    {
                        mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0u, 0);
                    }
                    if (mouseEvent.Sentkey != 0)
                    {
                        keybd_event((byte)mouseEvent.Sentkey, 0, 0, 0);
                        keybd_event((byte)mouseEvent.Sentkey, 0, KEYEVENTF_KEYUP, 0);
                    }
                }
            }
            finally
            {
                semaphore.Release();
            }
        }
    }
}
