using mousehelper7;

public class ClientsTests : UiTest
{
    static readonly Color Background = Color.FromArgb(30, 30, 30);
    internal static readonly Color Mark = Color.FromArgb(200, 60, 60);
    // A "T" of five pixels whose top-left pixel is at (300, 300).
    static readonly Point[] Shape = { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 1), new Point(1, 2) };

    static Bitmap Picture(bool withShape)
    {
        var picture = new Bitmap(921, 641);
        using (Graphics g = Graphics.FromImage(picture))
        {
            g.Clear(Background);
        }
        if (withShape)
        {
            foreach (Point p in Shape)
            {
                picture.SetPixel(300 + p.X, 300 + p.Y, Mark);
            }
        }
        return picture;
    }

    /// <summary>The shape as the pattern editor holds it: 10-pixel cells and a green frame.</summary>
    internal static Bitmap EditedPattern()
    {
        var pattern = new Bitmap(50, 50);
        foreach (Point p in Shape)
        {
            for (int i = 0; i < 100; i++)
            {
                pattern.SetPixel((p.X + 1) * 10 + i % 10, (p.Y + 1) * 10 + i / 10, Mark);
            }
        }
        for (int i = 0; i < 50; i++)
        {
            pattern.SetPixel(i, 0, Color.Green);
            pattern.SetPixel(i, 49, Color.Green);
            pattern.SetPixel(0, i, Color.Green);
            pattern.SetPixel(49, i, Color.Green);
        }
        return pattern;
    }

    static async Task<ClientbaseMacrobtn> StartWithClientName()
    {
        ClientbaseMacrobtn form = await Ui.Start();
        Ui.Get<TextBox>(form, "clientbasenametxt").Text = Client.Name;
        return form;
    }

    [Fact]
    public Task GetDeleteAndCallClients() => Ui.Run(async () =>
    {
        using var client = new Client(Picture(false));
        using ClientbaseMacrobtn form = await StartWithClientName();
        var clients = Ui.Get<ListBox>(form, "listBox3");
        Ui.Get<Button>(form, "getclientbutton1").PerformClick();
        Assert.Equal(new[] { $"{Client.Name},{client.Process.Id}" }, clients.Items.Cast<string>());

        clients.SelectedIndex = 0;
        string calls = await Ui.StubCalls(() =>
        {
            Ui.Raise(clients, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            return Task.CompletedTask;
        });
        Assert.Contains($"{Client.Name} : {client.Process.Id}", Ui.Log(form));
        Assert.Contains("ShowWindow(", calls);
        Assert.Contains("SetForegroundWindow(", calls);

        Ui.Get<Button>(form, "delclientbutton3").PerformClick();
        Assert.Empty(clients.Items);
    });

    [Fact]
    public Task ResizeClientsMovesEachWindowToTheCorner() => Ui.Run(async () =>
    {
        using var client = new Client(Picture(false));
        using ClientbaseMacrobtn form = await StartWithClientName();
        Ui.Get<Button>(form, "getclientbutton1").PerformClick();
        string calls = await Ui.StubCalls(async () =>
        {
            Ui.Get<Button>(form, "clientsresizebutton3").PerformClick();
            await Ui.Until(() => Ui.Log(form).Contains("(캡쳐) 전체 화면에서의 시작 좌표"));
        });
        Assert.Contains("ShowWindow(", calls);
        Assert.Contains("GetWindowRect(", calls);
        Assert.Contains("창에 포커스를 설정했습니다.", Ui.Log(form));
    });

    [Fact]
    public Task CaptureFindsTheClientAndPicksAColour() => Ui.Run(async () =>
    {
        using var client = new Client(Picture(true));
        using ClientbaseMacrobtn form = await StartWithClientName();
        Ui.Get<TextBox>(form, "clientbasenametxt").Text = "nosuchclient";
        Ui.Get<Button>(form, "TestCapturebutton2").PerformClick();
        await Ui.Until(() => Ui.Messages.Count > 0);
        Assert.Equal(new[] { "no clients please putin client's name and get client button" }, Ui.TakeMessages());

        Ui.Get<TextBox>(form, "clientbasenametxt").Text = Client.Name;
        Ui.Get<Button>(form, "TestCapturebutton2").PerformClick();
        await Ui.Until(() => Ui.Get<PictureBox>(form, "pictureBox1") != null);
        Assert.Equal($"{Client.Name},{client.Process.Id}", Ui.Get<ListBox>(form, "listBox3").Items[0]);

        PictureBox capture = Ui.Get<PictureBox>(form, "pictureBox1");
        var image = (Bitmap)capture.Image;
        Assert.Equal(new Size(921, 641), image.Size);
        Assert.Equal(Mark.ToArgb(), image.GetPixel(301, 302).ToArgb());
        Assert.Equal(Background.ToArgb(), image.GetPixel(310, 310).ToArgb());

        var at = new MouseEventArgs(MouseButtons.Left, 1, 301, 300, 0);
        Ui.Raise(capture, "OnMouseDown", at);
        Ui.Raise(capture, "OnMouseMove", at);
        Ui.Raise(capture, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 301, 300, 120));
        await Task.Delay(300);
        Ui.Raise(capture, "OnMouseUp", at);

        Assert.Equal(new[] { "200", "60", "60", "255" }, new[] { "labelcolorr", "labelcolorg", "labelcolorb", "labelcolora" }.Select(n => Ui.Get<Label>(form, n).Text));
        Assert.Equal("195", Ui.Get<TextBox>(form, "targetRmintextbox").Text);
        Assert.Equal("65", Ui.Get<TextBox>(form, "targetGmaxtextbox").Text);
        Assert.Equal(13, Ui.Get<int>(form, "rectSize"));
        // The 13-pixel square around the pointer, ten times enlarged, goes to the pattern editor.
        Assert.Equal(new Size(130, 130), Ui.Get<PictureBox>(form, "patternpictureBox3").Image.Size);
    });

    [Fact]
    public Task PatternTestFindsTheShapeOnlyWhereItIs() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await StartWithClientName();
        Ui.Get<Panel>(form, "patternpanel1").Visible = true;
        Ui.Get<PictureBox>(form, "patternpictureBox3").Image = EditedPattern();
        Ui.Get<CheckBox>(form, "autohuntpattternmodecheckBox3").Checked = true;
        var result = Ui.Get<TextBox>(form, "testpatternaxistextBox10");

        using (var client = new Client(Picture(true)))
        {
            Ui.Get<Button>(form, "testpatternbutton2").PerformClick();
            await Ui.Until(() => result.Text != "on processing...");
            Assert.Equal($"detected {new Point(300, 300)},{client.Process.Id}", result.Text);
        }

        using (var client = new Client(Picture(false)))
        {
            Ui.Get<ListBox>(form, "listBox3").Items.Clear();
            Ui.Get<Button>(form, "testpatternbutton2").PerformClick();
            await Ui.Until(() => result.Text != "on processing...");
            Assert.Equal("fail detected", result.Text);
        }
    });
}
