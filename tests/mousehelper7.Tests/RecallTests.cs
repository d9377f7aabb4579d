using System.Diagnostics;
using mousehelper7;

public class RecallTests : UiTest
{
    static async Task<ClientbaseMacrobtn> StartWithFolder(string folder, Client client, params string[] lines)
    {
        string path = Path.Combine(Ui.AppDir, "clicks", folder);
        Directory.CreateDirectory(path);
        File.WriteAllLines(Path.Combine(path, "a.clicks"), lines);
        File.WriteAllText(Path.Combine(path, "notes.txt"), "1,1,down,0,0");
        ClientbaseMacrobtn form = await Ui.Start();
        Ui.Get<TextBox>(form, "clientbasenametxt").Text = Client.Name;
        Ui.Get<Button>(form, "getclientbutton1").PerformClick();
        Ui.Get<Button>(form, "load_total_button6").PerformClick();
        return form;
    }

    [Fact]
    public Task TotalRecallPlaysTheFolderOnEveryClient() => Ui.Run(async () =>
    {
        using var client = new Client(new Bitmap(10, 10));
        using ClientbaseMacrobtn form = await StartWithFolder("play", client, "10,20,down,100,0", "11,21,UP,100,65", "", "12,22,move,100,0");
        Assert.Equal("play", Ui.Get<ComboBox>(form, "total_recall_comboBox1").SelectedItem);
        File.WriteAllText(Path.Combine(Ui.AppDir, "clicks", "play", "b.macros"), "13,23,move,0,0");
        var state = Ui.Get<Label>(form, "clientplaylabel15");
        // With no playlist chosen the button starts nothing.
        var playlists = Ui.Get<ComboBox>(form, "total_recall_comboBox1");
        playlists.SelectedIndex = -1;
        Ui.Get<Button>(form, "totalrecallbutton3").PerformClick();
        Assert.Equal("○", state.Text);
        playlists.SelectedIndex = 0;
        var clock = Stopwatch.StartNew();
        string calls = await Ui.StubCalls(async () =>
        {
            Ui.Get<Button>(form, "totalrecallbutton3").PerformClick();
            Assert.Equal("●", state.Text);
            await Ui.Until(() => state.Text == "○");
        });
        Assert.True(clock.ElapsedMilliseconds >= 300);
        string[] played = calls.Split('\n').Where(l => l.StartsWith("user32: SetCursorPos") || l.StartsWith("user32: mouse_event") || l.StartsWith("user32: keybd_event")).ToArray();
        Assert.Equal(new[]
        {
            "user32: SetCursorPos(10, 20)", "user32: mouse_event(0x2, 0, 0, 0, 0)",
            "user32: SetCursorPos(11, 21)", "user32: mouse_event(0x4, 0, 0, 0, 0)",
            "user32: keybd_event(65, 0, 0x0, 0)", "user32: keybd_event(65, 0, 0x2, 0)",
            "user32: SetCursorPos(12, 22)",
        }, played.Where(l => l != "user32: SetCursorPos(13, 23)"));
        // The files play in the order the folder lists them; the .txt one is not played.
        Assert.Single(played, "user32: SetCursorPos(13, 23)");
        Assert.NotEmpty(Ui.Get<ListBox>(form, "listBox2").Items);
        Assert.Contains($"{Client.Name},{client.Process.Id}", Ui.Log(form));
    });

    [Fact]
    public Task SecondClickStopsTheRecall() => Ui.Run(async () =>
    {
        using var client = new Client(new Bitmap(10, 10));
        using ClientbaseMacrobtn form = await StartWithFolder("stop", client, Enumerable.Repeat("5,5,move,400,0", 5).ToArray());
        var semaphore = Ui.Get<SemaphoreSlim>(form, "semaphore");
        string calls = await Ui.StubCalls(async () =>
        {
            Ui.Get<Button>(form, "totalrecallbutton3").PerformClick();
            await Task.Delay(600);
            Ui.Get<Button>(form, "totalrecallbutton3").PerformClick();
            Assert.Equal("○", Ui.Get<Label>(form, "clientplaylabel15").Text);
            await Task.Delay(500);
            await Ui.Until(() => semaphore.CurrentCount == 1);
        });
        int moves = calls.Split('\n').Count(l => l.StartsWith("user32: SetCursorPos"));
        Assert.InRange(moves, 0, 2);
    });
}
