using mousehelper7;

public class ServerTests : UiTest
{
    [Fact]
    public Task StartUpReadsConfigAndAsksTheRegistryAndTheLicence() => Ui.Run(async () =>
    {
        string config = Path.Combine(Ui.AppDir, "config001");
        File.WriteAllText(config, "user@example.com,0101234");
        using ClientbaseMacrobtn form = await Ui.Start();
        Assert.Equal("user@example.com", form.emailtxt.Text);
        Assert.Equal("0101234", form.cellltextBox11.Text);
        Assert.Equal("127.0.0.1", form.realipaddrtxt.Text);
        Assert.Equal("user@example.com,0101234", File.ReadAllText(config));
        await Ui.Until(() => Ui.Log(form).Contains("active check : 0 paid days"));
        Assert.Equal("0", form.activetimelabel25.Text);
    });

    [Fact]
    public Task ActivateNeedsEmailAndCellThenTheLicenceRefuses() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.StartOnLogin();
        form.realipaddrtxt.Text = "realip";
        form.emailtxt.Text = "";
        var activate = Ui.Get<Button>(form, "Activatebutton2");
        activate.PerformClick();
        await Ui.Until(() => Ui.Messages.Count > 0);
        Assert.Equal(new[] { "Need Email and Cell number please." }, Ui.TakeMessages());
        Assert.DoesNotContain("active check", Ui.Log(form));

        form.emailtxt.Text = "user@example.com";
        form.cellltextBox11.Text = "0101234";
        activate.PerformClick();
        await Ui.Until(() => Ui.Log(form).Contains("active check : 0 paid days"));
        Assert.Equal("127.0.0.1", form.realipaddrtxt.Text);
        Assert.Equal("0", form.activetimelabel25.Text);
    });

    [Fact]
    public Task PatternEditorStaysLockedWhileNotActivated() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        Ui.Get<Button>(form, "autohuntpatterneditbutton3").PerformClick();
        await Ui.Until(() => Ui.Messages.Count > 0);
        Assert.Equal(new[] { "Need Activate Button push.." }, Ui.TakeMessages());
        Assert.Equal(Color.Red, Ui.Get<Button>(form, "Activatebutton2").ForeColor);
        Assert.False(Ui.Get<Panel>(form, "patternpanel1").Visible);
    });

    [Fact]
    public Task PurchaseBuildsTheShopAddress() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.StartOnLogin();
        form.emailtxt.Text = "user@example.com";
        form.cellltextBox11.Text = "010 1234";
        Ui.Get<Button>(form, "buyingwebbutton3").PerformClick();
        await Ui.Until(() => Ui.Log(form).Contains("ct=paying"));
        Assert.Contains("http://www.shop-vendor.example/index.php?ct=paying\"&realip=127.0.0.1&email=user%40example.com&cell=010+1234&program=mousehelper7\"", Ui.Log(form));
    });

    [Fact]
    public Task AdChangeLoadsTheAdAndUpgradeChecksTheVersion() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        form.adpictureBox1.Image = null;
        Ui.Get<Button>(form, "adchangebutton2").PerformClick();
        await Ui.Until(() => form.adpictureBox1.Image != null);
        Assert.Equal(new Size(180, 120), form.adpictureBox1.Image.Size);
        var upgrader = Ui.Get<mousehelper7.codes.Upgrader>(form, "upgraderinstance");
        Assert.Equal("www.shop-vendor.example~index.php-ct=adclick", upgrader.adlink);

        Ui.Get<RichTextBox>(form, "richTextBox1").Clear();
        Ui.Get<Button>(form, "upgradebutton2").PerformClick();
        await Ui.Until(() => Ui.Log(form).Contains("this version 1.0.0.0 is the latest (1.0.0.0)"));
    });
}
