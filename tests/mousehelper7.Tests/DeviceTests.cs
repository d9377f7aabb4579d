using mousehelper7;

public class DeviceTests : UiTest
{
    static readonly string MailDir = Environment.GetEnvironmentVariable("MOUSEHELPER7_MAIL_DIR") ?? "/tmp/mousehelper7-mail";

    /// <summary>The PNG attached to a stored mail.</summary>
    static Bitmap Attachment(string mail)
    {
        string[] lines = File.ReadAllLines(mail);
        int start = Array.FindIndex(lines, l => l.StartsWith("Content-Type: image/png"));
        start = Array.FindIndex(lines, start, l => l == "") + 1;
        string base64 = string.Concat(lines.Skip(start).TakeWhile(l => !l.StartsWith("--")));
        return new Bitmap(new MemoryStream(Convert.FromBase64String(base64)));
    }

    [Fact]
    public Task DeviceWindowMailsTheCheckCodeAndConfirmsIt() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.StartOnLogin();
        form.emailtxt.Text = "user@example.com";
        Ui.Get<Button>(form, "activateddevicemanagerbutton6").PerformClick();
        var device = Ui.Get<DeviceManaging>(form, "devicemanagingform");
        Assert.True(device.Visible);
        var shown = Ui.Get<PictureBox>(device, "pictureBox1");
        var log = Ui.Get<RichTextBox>(device, "richTextBox1");

        Ui.Get<Button>(device, "button1").PerformClick();
        await Ui.Until(() => shown.Image != null);

        var confirm = Ui.Get<Button>(device, "confirmcodebutton1");
        foreach (string typed in new[] { "", "abc" })
        {
            Ui.Get<TextBox>(device, "textBox1").Text = typed;
            confirm.PerformClick();
            await Ui.Until(() => Ui.Messages.Count > 0);
            Assert.Equal(new[] { "Check Email and \r\n type correct check code please." }, Ui.TakeMessages());
            Assert.False(device.IsDisposed);
        }

        DateTime sent = DateTime.Now.AddSeconds(-1);
        shown.Image = null;
        Ui.Get<Button>(device, "checkcodebutton1").PerformClick();
        await Ui.Until(() => log.Text.Contains("221"));
        string mail = Directory.GetFiles(MailDir, "*.eml").Single(f => File.GetLastWriteTime(f) >= sent);
        Assert.Contains("To: user@example.com", File.ReadAllText(mail));
        var code = Attachment(mail);
        var masked = (Bitmap)shown.Image;
        Assert.Equal(new Size(277, 177), code.Size);
        Assert.Equal(code.Size, masked.Size);
        // Outside the digits' area the two pictures are the same; over it the mail differs.
        Assert.Equal(code.GetPixel(10, 150), masked.GetPixel(10, 150));
        Assert.Contains(Enumerable.Range(35, 215), x => code.GetPixel(x, 60) != masked.GetPixel(x, 60));

        Ui.Get<TextBox>(device, "textBox1").Text = Ui.Get<string>(device, "checkstring");
        confirm.PerformClick();
        Assert.True(device.IsDisposed);
        await Ui.Until(() => Ui.Log(form).Contains("active check : 0 paid days"));
        Assert.Equal("0", form.activetimelabel25.Text);
    });
}
