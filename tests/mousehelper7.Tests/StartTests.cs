using mousehelper7;

public class StartTests : UiTest
{
    [Fact]
    public Task MainFormStartsWithItsTabsPanelsAndLog() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        var tabs = Ui.Get<TabControl>(form, "tabControl1");
        Assert.Equal(new[] { "Clients", "Config", "Login" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
        string log = Ui.Log(form);
        Assert.Contains($"____ {Ui.AppDir} ____", log);
        Assert.Contains(new mousehelper7.codes.Computeridentity().getidentity(), log);
        Assert.Contains("is the latest", log);
    });
}
