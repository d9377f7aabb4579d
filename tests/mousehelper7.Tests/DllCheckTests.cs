using System.Runtime.InteropServices;
using mousehelper7;

public class DllCheckTests : UiTest
{
    [DllImport("libdl.so.2")]
    static extern IntPtr dlopen(string file, int mode);

    static Color ColorOf(RichTextBox box, string line)
    {
        box.Select(box.Text.IndexOf(line + "\r\n"), line.Length);
        return box.SelectionColor;
    }

    [Fact]
    public Task DllCheckListsModulesAndMarksOnlyNewOnesRed() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.StartOnLogin();
        var box = Ui.Get<RichTextBox>(form, "loginpage_dllcheck_richTextBox5");
        var check = Ui.Get<Button>(form, "dllcheckbutton3");

        check.PerformClick();
        Assert.StartsWith("Set process mitigation policy for DLL injection protection \r\nEnable Data Execution Prevention (DEP) \r\n", box.Text);
        Assert.Contains("mscorlib.dll\r\n", box.Text);
        Assert.Equal(Color.Red, ColorOf(box, "mscorlib.dll"));

        // A module loaded between the two checks is the only new one.
        string probe = Path.Combine(Path.GetTempPath(), $"libprobe{Guid.NewGuid():N}.so");
        string stubs = Environment.GetEnvironmentVariable("LD_LIBRARY_PATH").Split(':').First(d => File.Exists(Path.Combine(d, "libuser32.so")));
        File.Copy(Path.Combine(stubs, "libuser32.so"), probe);
        Assert.NotEqual(IntPtr.Zero, dlopen(probe, 2));
        check.PerformClick();
        Assert.Equal(Color.Black, ColorOf(box, "mscorlib.dll"));
        Assert.Equal(Color.Red, ColorOf(box, Path.GetFileName(probe)));
        File.Delete(probe);
        Assert.Empty(Ui.TakeMessages());
    });
}
