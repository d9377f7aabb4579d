using mousehelper7;

public class PanelsTests : UiTest
{
    [Fact]
    public Task PanelButtonsOpenAndCloseTheirPanels() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        var tabs = Ui.Get<TabControl>(form, "tabControl1");
        foreach (var (button, panel, close) in new[]
        {
            ("MacroEditbutton3", "macroconfigpanel1", "macroconfigclosebutton1"),
            ("imagepicktestbutton3", "imagesquaresensingpanel2", "imagesquaresensingclosebutton1"),
            ("SchedulePanelbutton4", "schedulepanel1", "scheduleclosebutton1"),
        })
        {
            tabs.SelectedTab = Ui.Get<TabPage>(form, "tabPage_main");
            Ui.Get<Button>(form, button).PerformClick();
            Assert.True(Ui.Get<Panel>(form, panel).Visible);
            Assert.Same(Ui.Get<TabPage>(form, "tabPage_config"), tabs.SelectedTab);
            Ui.Get<Button>(form, close).PerformClick();
            Assert.False(Ui.Get<Panel>(form, panel).Visible);
        }
    });

    [Fact]
    public Task ScheduleListsFilesAndEditsSteps() => Ui.Run(async () =>
    {
        Directory.CreateDirectory(Path.Combine(Ui.AppDir, "clicks"));
        Directory.CreateDirectory(Path.Combine(Ui.AppDir, "schedule"));
        File.WriteAllText(Path.Combine(Ui.AppDir, "clicks", "hunt.clicks"), "");
        File.WriteAllText(Path.Combine(Ui.AppDir, "clicks", "image.png"), "");
        File.WriteAllText(Path.Combine(Ui.AppDir, "schedule", "day.SCHEDULE"), "");
        using ClientbaseMacrobtn form = await Ui.Start();
        Ui.Get<Button>(form, "SchedulePanelbutton4").PerformClick();
        Ui.Get<Button>(form, "scheduleloadbutton3").PerformClick();
        Assert.Equal(new[] { "hunt.clicks" }, Ui.Get<ListBox>(form, "macrolistBox4").Items.Cast<string>());
        Assert.Equal(new[] { "day.SCHEDULE" }, Ui.Get<ListBox>(form, "scheduleslistBox4").Items.Cast<string>());

        var steps = Ui.Get<ListBox>(form, "ScheduleSteplistBox4");
        var step = Ui.Get<TextBox>(form, "scheduletextBox10");
        step.Text = "hunt.clicks";
        Ui.Raise(step, "OnKeyDown", new KeyEventArgs(Keys.Down));
        // Selecting the new step shows its index in the box; Enter then writes the box over the step.
        Assert.Equal(0, steps.SelectedIndex);
        Assert.Equal("0", step.Text);
        step.Text = "rest";
        Ui.Raise(step, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        Assert.Equal(new[] { "rest" }, steps.Items.Cast<string>());
    });

    [Fact]
    public Task SavedPatternsLoadBackAndPreview() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        Ui.Get<Panel>(form, "patternpanel1").Visible = true;
        var editor = Ui.Get<PictureBox>(form, "patternpictureBox3");
        var list = Ui.Get<ListBox>(form, "TargetColorlistBox4");
        editor.Image = ClientsTests.EditedPattern();
        Ui.Get<TextBox>(form, "targetconfirmtextBox10").Text = "1,200,60,60,255,10";
        Ui.Get<Button>(form, "enemycolorbutton4").PerformClick();
        var saved = Ui.Get<List<List<Point>>>(form, "targetpatterns").Single();
        Assert.Equal(new[] { new Point(200, 60), new Point(60, 255), new Point(10, 0), new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 1), new Point(1, 2) }, saved);

        Ui.Get<Button>(form, "ptsavebutton2").PerformClick();
        Ui.Get<Button>(form, "ClearPatternbutton2").PerformClick();
        Assert.Empty(list.Items);
        Ui.Get<Button>(form, "ptloadbutton3").PerformClick();
        Assert.Equal(saved, Ui.Get<List<List<Point>>>(form, "targetpatterns").Single());
        Assert.Equal(new[] { "1,200,60,60,255,10,enemy" }, list.Items.Cast<string>());

        editor.Image = null;
        list.SelectedIndex = 0;
        // The preview draws the shape's 3x3 cells with two spare cells each way.
        Assert.Equal(new Size(40, 40), editor.Image.Size);
        Assert.Equal(ClientsTests.Mark.ToArgb(), ((Bitmap)editor.Image).GetPixel(15, 5).ToArgb());
        Assert.Equal("190", Ui.Get<TextBox>(form, "targetRmintextbox").Text);
    });
}
