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

    [Fact]
    public Task PatternEditorPicksPaintsErasesAndSaves() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        Ui.Get<Panel>(form, "patternpanel1").Visible = true;
        var editor = Ui.Get<PictureBox>(form, "patternpictureBox3");
        // A cut as a colour pick on a capture leaves it: the shape's 10-pixel cells on a dark ground.
        Bitmap cut = ClientsTests.EditedPattern();
        for (int i = 0; i < 2500; i++)
        {
            if (cut.GetPixel(i % 50, i / 50).A == 0)
            {
                cut.SetPixel(i % 50, i / 50, Color.FromArgb(30, 30, 30));
            }
        }
        editor.Image = cut;
        Color At(int x, int y) => ((Bitmap)editor.Image).GetPixel(x, y);
        void Click(int x, int y)
        {
            var at = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Ui.Raise(editor, "OnMouseDown", at);
            Ui.Raise(editor, "OnMouseUp", at);
        }

        Ui.Get<Button>(form, "targetcolorbutton2").PerformClick();
        Ui.Raise(editor, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 15, 15, 0));
        // A pointer that moves a little before the pick's release erases nothing.
        Ui.Raise(editor, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 16, 16, 0));
        Assert.Equal(ClientsTests.Mark.ToArgb(), At(15, 15).ToArgb());
        Assert.Equal(0, At(35, 35).A);
        Assert.Equal(0, At(0, 0).A);
        Assert.Equal("1,200,60,60,255,5", Ui.Get<TextBox>(form, "targetconfirmtextBox10").Text);
        Ui.Raise(editor, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 15, 15, 0));
        Assert.Equal(Color.Green.ToArgb(), At(0, 0).ToArgb());
        Assert.Equal(Color.Green.ToArgb(), At(49, 25).ToArgb());

        // Later clicks toggle the 10-pixel cell under the pointer.
        Click(15, 15);
        Assert.Equal(0, At(10, 19).A);
        Click(35, 35);
        Assert.Equal(ClientsTests.Mark.ToArgb(), At(30, 39).ToArgb());
        // A click one pixel past the image's edge leaves the image in place.
        Click(50, 15);
        Assert.Equal(ClientsTests.Mark.ToArgb(), At(30, 39).ToArgb());
        // A cell in the left column, under the green frame's edge, is painted and saved too.
        Click(5, 25);
        Ui.Get<Button>(form, "notpickbutton3").PerformClick();
        Click(15, 15);
        Assert.Equal(Color.Black.ToArgb(), At(15, 15).ToArgb());

        var list = Ui.Get<ListBox>(form, "TargetColorlistBox4");
        Ui.Get<Button>(form, "resourcecolorbutton3").PerformClick();
        // The black cell is left out; the rest are offsets from the topmost, leftmost cell.
        Point[] pattern = { new Point(200, 60), new Point(60, 255), new Point(5, 0), new Point(0, 0), new Point(1, 0), new Point(-2, 1), new Point(0, 1), new Point(0, 2), new Point(1, 2) };
        Assert.Equal(pattern, Ui.Get<List<List<Point>>>(form, "resourcespatterns").Single());
        Ui.Get<Button>(form, "enemycolorbutton4").PerformClick();
        Assert.Equal(new[] { "1,200,60,60,255,5,resource", "1,200,60,60,255,5,enemy" }, list.Items.Cast<string>());
        Ui.Get<Button>(form, "deletecolorbutton2").PerformClick();
        Assert.Equal(2, list.Items.Count);
        list.SelectedIndex = 0;
        Ui.Get<Button>(form, "deletecolorbutton2").PerformClick();
        Assert.Equal(new[] { "1,200,60,60,255,5,enemy" }, list.Items.Cast<string>());
        // The deleted entry's pattern goes with it; the other type's stays.
        Assert.Empty(Ui.Get<List<List<Point>>>(form, "resourcespatterns"));
        Assert.Equal(pattern, Ui.Get<List<List<Point>>>(form, "targetpatterns").Single());
    });

    /// <summary>Answers the open-file dialog as a user does: types the file name and presses Open.</summary>
    static async Task Open(string fileName)
    {
        Form dialog = null;
        await Ui.Until(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm")) != null);
        IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(child => All(child).Prepend(child));
        try
        {
            All(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            All(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }
        finally
        {
            // A dialog that did not take the file is closed, so that the test fails instead of waiting.
            if (dialog.DialogResult == DialogResult.None)
            {
                dialog.Close();
            }
        }
    }

    [Fact]
    public Task MacroConfigLoadsAndListsTheAttackFile() => Ui.Run(async () =>
    {
        using ClientbaseMacrobtn form = await Ui.Start();
        Ui.Get<Button>(form, "MacroEditbutton3").PerformClick();
        var box = Ui.Get<TextBox>(form, "attackmacrotextBox");
        Task LoadAttack(string name, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(Ui.AppDir, "clicks", name), lines);
            Task answered = Open(name);
            Ui.Raise(box, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            return answered;
        }

        Directory.CreateDirectory(Path.Combine(Ui.AppDir, "clicks"));
        await LoadAttack("hit.clicks", "10,20,down,100,0", "", "11,21,UP,50,65,3");
        Assert.EndsWith("hit.clicks", box.Text);
        Assert.Equal(Color.LightGreen, box.BackColor);
        Ui.Get<Button>(form, "acheckbutton6").PerformClick();
        Assert.Contains("(10,20),down,100,0 \r\n", Ui.Log(form));
        Assert.Contains("(11,21),UP,50,65 \r\n", Ui.Log(form));

        await LoadAttack("bad.clicks", "12,22,move,0,0", "12,x,move,0,0", "13,23,move,0,0");
        Assert.Contains("FormatException", Ui.Log(form));
        Ui.Get<RichTextBox>(form, "richTextBox1").Text = "";
        Ui.Get<Button>(form, "acheckbutton6").PerformClick();
        Assert.Equal("(12,22),move,0,0 \r\n", Ui.Log(form));
    });
}
