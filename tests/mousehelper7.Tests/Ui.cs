using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using mousehelper7;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs test code on one Windows Forms thread, closes the message boxes that the program shows
/// (keeping their texts), and reaches the form's private members.
/// </summary>
static class Ui
{
    static readonly Lazy<SynchronizationContext> context = new Lazy<SynchronizationContext>(StartThread);
    public static readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
    // The program's folder: executablePathlocal and Application.StartupPath under the test host.
    public static readonly string AppDir = Path.GetDirectoryName(Application.ExecutablePath);

    static SynchronizationContext StartThread()
    {
        CleanAppDir();
        SynchronizationContext started = null;
        var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            started = new WindowsFormsSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(started);
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) => CloseMessageBoxes();
            closer.Start();
            ready.Set();
            Application.Run();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.Wait();
        return started;
    }

    /// <summary>Removes what the program writes into its folder.</summary>
    public static void CleanAppDir()
    {
        File.Delete(Path.Combine(AppDir, "config001"));
        foreach (string folder in new[] { "config", "clicks", "schedule" })
        {
            if (Directory.Exists(Path.Combine(AppDir, folder)))
            {
                Directory.Delete(Path.Combine(AppDir, folder), true);
            }
        }
    }

    static void CloseMessageBoxes()
    {
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
        {
            Messages.Enqueue((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.Close();
        }
    }

    /// <summary>Runs the test's body on the UI thread and waits for it.</summary>
    public static Task Run(Func<Task> body)
    {
        var done = new TaskCompletionSource<bool>();
        context.Value.Post(async _ =>
        {
            try
            {
                await body();
                done.SetResult(true);
            }
            catch (Exception e)
            {
                done.SetException(e);
            }
        }, null);
        return done.Task;
    }

    /// <summary>Waits, keeping the UI running, until the condition holds; fails after the timeout.</summary>
    public static async Task Until(Func<bool> condition, int timeoutMs = 15000)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.ElapsedMilliseconds < timeoutMs, "timed out waiting");
            await Task.Delay(50);
        }
    }

    /// <summary>Takes the texts of the message boxes closed so far.</summary>
    public static List<string> TakeMessages()
    {
        var taken = new List<string>();
        while (Messages.TryDequeue(out string text))
        {
            taken.Add(text);
        }
        return taken;
    }

    /// <summary>
    /// Makes and shows the main form as Main does, right of the client area at 0,0 of the screen,
    /// and waits for the end of its start-up.
    /// </summary>
    public static async Task<ClientbaseMacrobtn> Start()
    {
        var form = new ClientbaseMacrobtn { StartPosition = FormStartPosition.Manual, Location = new Point(940, 0) };
        form.Show();
        await Until(() => Get<RichTextBox>(form, "loginpage_dllcheck_richTextBox5").Text.Contains("Enable Data Execution Prevention"));
        TakeMessages();
        return form;
    }

    /// <summary>Starts the form as Start does and shows its login tab.</summary>
    public static async Task<ClientbaseMacrobtn> StartOnLogin()
    {
        ClientbaseMacrobtn form = await Start();
        Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabPage_login");
        return form;
    }

    public static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>Raises a control's event through its protected On... method, as a real event does.</summary>
    public static void Raise(Control control, string onEvent, EventArgs args)
    {
        typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
    }

    public static string Log(ClientbaseMacrobtn form)
    {
        return Get<RichTextBox>(form, "richTextBox1").Text;
    }

    [DllImport("libc")]
    static extern int dup(int fd);

    [DllImport("libc")]
    static extern int dup2(int fd, int fd2);

    [DllImport("libc")]
    static extern int open(string path, int flags, int mode);

    [DllImport("libc")]
    static extern int close(int fd);

    /// <summary>Runs the body with standard error sent to a file, and returns what the stand-ins printed.</summary>
    public static async Task<string> StubCalls(Func<Task> body)
    {
        string path = Path.GetTempFileName();
        int saved = dup(2);
        int file = open(path, 0x1 | 0x200, 0); // O_WRONLY | O_TRUNC
        dup2(file, 2);
        close(file);
        try
        {
            await body();
        }
        finally
        {
            dup2(saved, 2);
            close(saved);
        }
        return File.ReadAllText(path);
    }
}

/// <summary>Each test class removes, after each test, what the program wrote into its folder.</summary>
public abstract class UiTest : IDisposable
{
    public void Dispose()
    {
        Ui.CleanAppDir();
    }
}

/// <summary>
/// A stand-in game client: ImageMagick's display showing a picture at 0,0 of the screen.
/// </summary>
sealed class Client : IDisposable
{
    public const string Name = "display-im6.q16";
    public readonly Process Process;

    public Client(Bitmap picture)
    {
        string path = Path.Combine(Path.GetTempPath(), $"client{Guid.NewGuid():N}.png");
        picture.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        Process = Process.Start(new ProcessStartInfo("display", $"-borderwidth 0 -geometry +0+0 {path}") { UseShellExecute = false });
        var clock = Stopwatch.StartNew();
        while (!Shows(picture) && clock.ElapsedMilliseconds < 10000)
        {
            Thread.Sleep(100);
        }
    }

    /// <summary>Whether the screen shows the picture where the tests look: its corner and (300, 300).</summary>
    static bool Shows(Bitmap picture)
    {
        using var screen = new Bitmap(picture.Width, picture.Height);
        using (Graphics g = Graphics.FromImage(screen))
        {
            g.CopyFromScreen(0, 0, 0, 0, screen.Size);
        }
        return new[] { new Point(0, 0), new Point(300, 300) }
            .Where(p => p.X < picture.Width && p.Y < picture.Height)
            .All(p => (screen.GetPixel(p.X, p.Y).ToArgb() & 0xFFFFFF) == (picture.GetPixel(p.X, p.Y).ToArgb() & 0xFFFFFF));
    }

    public void Dispose()
    {
        Process.Kill();
        Process.WaitForExit();
    }
}
