using mousehelper7;

public class StartTests : UiTest
{
    [Fact]
    public Task MainFormStartsWithItsTabsPanelsAndLog() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        var tabs = Ui.Get<TabControl>(form, "tabControl1");
        Assert.Equal(new[] { "Clients", "Config", "Login" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
        // Every control the code reads is made and placed; only the capture's picture waits for a capture.
        var controls = typeof(ClientbaseMacrobtn).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Where(f => typeof(Control).IsAssignableFrom(f.FieldType) && !typeof(Form).IsAssignableFrom(f.FieldType) && f.Name != "pictureBox1" && f.Name != "selectedPanel");
        Assert.All(controls, f => Assert.NotNull(((Control)f.GetValue(form))?.Parent));
        Assert.Null(Ui.Get<PictureBox>(form, "pictureBox1"));
        string log = Ui.Log(form);
        Assert.Contains($"____ {Ui.AppDir} ____", log);
        Assert.Contains(new mousehelper7.codes.Computeridentity().getidentity(), log);
        Assert.Contains("is the latest", log);
    });
}
