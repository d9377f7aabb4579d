using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace mousehelper7
{
    public partial class ClientbaseMacrobtn : Form
    {
        /// <summary>
        /// Replaces the attack event list with the chosen file. Each line is
        /// x,y,buttonState,delta,keyCode with an optional sixth number that defaults to 0. A bad
        /// line throws, is logged, and keeps the events read before it.
        /// </summary>
        private void attackmacrotextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                attackmouseEvents.Clear();
                string clicksPath = executablePathlocal + "\\clicks";
                DirectoryInfo clicksDir = new DirectoryInfo(clicksPath);
                if (!clicksDir.Exists)
                {
                    clicksDir.Create();
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = clicksPath;
                openFileDialog.Filter = "마우스 파일 (*.clicks)|*.clicks";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (StreamReader reader = new StreamReader(openFileDialog.FileName))
                    {
                        string line = " ";
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.Trim() != "")
                            {
                                string[] values = line.Split(',');
                                int x = int.Parse(values[0]);
                                int y = int.Parse(values[1]);
                                string buttonState = values[2];
                                long delta = long.Parse(values[3]);
                                int keyCode = int.Parse(values[4]);
                                int extraValue = 0;
                                if (values.Length > 5)
                                {
                                    int.TryParse(values[5], out extraValue);
                                }
                                MouseEvent mouseEvent = new MouseEvent(x, y, buttonState, delta, keyCode, extraValue);
                                attackmouseEvents.Add(mouseEvent);
                            }
                        }
                        // The box turns green only after the whole file has been read.
                        attackmacrotextBox.Text = openFileDialog.FileName;
                        attackmacrotextBox.BackColor = Color.LightGreen;
                    }
                }
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
        }

        /// <summary>
        /// Same file format and error handling as the attack loader, filling harvestmouseEvents
        /// instead.
        /// </summary>
        private void harvestmacrotextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                harvestmouseEvents.Clear();
                string clicksPath = executablePathlocal + "\\clicks";
                DirectoryInfo clicksDir = new DirectoryInfo(clicksPath);
                if (!clicksDir.Exists)
                {
                    clicksDir.Create();
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = clicksPath;
                openFileDialog.Filter = "마우스 파일 (*.clicks)|*.clicks";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (StreamReader reader = new StreamReader(openFileDialog.FileName))
                    {
                        string line = " ";
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.Trim() != "")
                            {
                                string[] values = line.Split(',');
                                int x = int.Parse(values[0]);
                                int y = int.Parse(values[1]);
                                string buttonState = values[2];
                                long delta = long.Parse(values[3]);
                                int keyCode = int.Parse(values[4]);
                                int extraValue = 0;
                                if (values.Length > 5)
                                {
                                    int.TryParse(values[5], out extraValue);
                                }
                                MouseEvent mouseEvent = new MouseEvent(x, y, buttonState, delta, keyCode, extraValue);
                                harvestmouseEvents.Add(mouseEvent);
                            }
                        }
                        harvestmacrotextBox.Text = openFileDialog.FileName;
                        harvestmacrotextBox.BackColor = Color.LightGreen;
                    }
                }
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
        }

        private async void buyingwebbutton3_Click(object sender, EventArgs e)
        {
            // Email and cell number are required only while the address box still holds the
            // literal text "realip".
            if (realipaddrtxt.Text == "realip")
            {
                if (emailtxt.Text == "" || cellltextBox11.Text == "")
                {
                    MessageBox.Show("Need Email and Cell number please.");
                    return;
                }
            }
            upgraderinstance.adwebload();
            await emailcheckfunc();
            // Values are URL-encoded so that characters such as '&' in them cannot split the
            // query.
            string realip = WebUtility.UrlEncode(realipaddrtxt.Text);
            string email = WebUtility.UrlEncode(emailtxt.Text);
            string cell = WebUtility.UrlEncode(cellltextBox11.Text);
            string query = $"\"&realip={realip}&email={email}&cell={cell}&program=mousehelper7\"";
            string url = "http://www.shop-vendor.example/index.php?ct=paying" + query;
            errorlog(url + "\r\n");
            LinkLauncher(url);
        }

        private void notpickbutton3_Click(object sender, EventArgs e)
        {
            if (patternnotpickbool)
            {
                notpickbutton3.ForeColor = Color.Black;
                patternnotpickbool = false;
                notpickbutton3.Text = "≠ not ○";
                return;
            }
            notpickbutton3.ForeColor = Color.Red;
            patternnotpickbool = true;
            notpickbutton3.Text = "≠ not ●";
        }

        private void TargetColorlistBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string selected = TargetColorlistBox4.SelectedItem as string;
                if (selected != null)
                {
                    int selectedIndex = TargetColorlistBox4.SelectedIndex;
                    string[] values = selected.Split(',');
                    errorlog($" {values.Count()} \r\n");
                    // Only entries with exactly seven comma fields are previewed; the seventh is
                    // the pattern type.
                    if (values.Count() == 7)
                    {
                        errorlog($" {values.Count()} values[6] {values[6]} \r\n");
                        string patternType = values[6].Trim();
                        int typeIndex = 0;
                        int itemIndex = 0;
                        // Counts earlier non-empty items of the same type, so the Nth "enemy"
                        // entry in the list maps to targetpatterns[N] and the Nth "resource" entry
                        // to resourcespatterns[N].
                        foreach (string item in TargetColorlistBox4.Items)
                        {
                            if (item != null && item.Trim() != "")
                            {
                                if (item.Split(',')[6].Trim() == patternType)
                                {
                                    if (selectedIndex == itemIndex)
                                    {
                                        break;
                                    }
                                    typeIndex++;
                                }
                                itemIndex++;
                            }
                        }

                        List<Point> pointList = new List<Point>();
                        if (patternType == "enemy")
                        {
                            if (targetpatterns.Count() > typeIndex)
                            {
                                pointList.AddRange(targetpatterns[typeIndex]);
                            }
                            else
                            {
                                errorlog($"\r\n {targetpatterns.Count()} >= {typeIndex} \r\n no List in targetpatterns \r\n");
                                return;
                            }
                        }
                        else if (patternType == "resource")
                        {
                            if (resourcespatterns.Count() > typeIndex)
                            {
                                pointList.AddRange(resourcespatterns[typeIndex]);
                            }
                            else
                            {
                                errorlog("\r\n no List in resourcespatterns \r\n");
                                return;
                            }
                        }

                        int multiple = 10;
                        Invoke(new Action(() =>
                        {
                            if (!int.TryParse(multipletextBox10.Text, out multiple))
                            {
                                multiple = 10;
                            }
                        }));

                        // The first three points are a header, not shape. Alpha is pointList[1].Y,
                        // red pointList[0].X, green pointList[0].Y and blue pointList[1].X; only
                        // points from index 3 on are drawn.
                        Color patterncolor = Color.FromArgb(pointList[1].Y, pointList[0].X, pointList[0].Y, pointList[1].X);
                        List<Point> newPointList = pointList.Skip(3).ToList();
                        errorlog(" pointList : " + pointList[0].X.ToString() + "," + pointList[0].Y.ToString() + "\r\n");
                        errorlog(" pointList : " + pointList[1].X.ToString() + "," + pointList[1].Y.ToString() + "\r\n");
                        errorlog(" pointList : " + pointList[2].X.ToString() + "," + pointList[2].Y.ToString() + "\r\n");
                        errorlog(" brush : " + patterncolor.R.ToString() + "," + patterncolor.G.ToString() + "," + patterncolor.B.ToString() + "," + patterncolor.A.ToString() + ",\r\n");
                        errorlog(" newPointList : " + newPointList.Count().ToString() + "\r\n");

                        // Shift the shape so its smallest X and Y become the origin of the
                        // preview.
                        int minX = newPointList.Min(p => p.X);
                        int minY = newPointList.Min(p => p.Y);
                        List<Point> adjustedPoints = AdjustPoints(newPointList, minX, minY);
                        // The canvas has two spare cells each way. If the shifted points reach X =
                        // 4 and multiple is 10, the width is (4 + 2) * 10 = 60 pixels.
                        int maxX = adjustedPoints.Max(p => p.X) + 2;
                        int maxY = adjustedPoints.Max(p => p.Y) + 2;
                        IEnumerable<string> pointTexts = adjustedPoints.Select(p => $"({p.X}, {p.Y})");
                        string pointsLog = string.Join(", ", pointTexts) + " multiple : " + multiple.ToString() + "\r\n";
                        errorlog(pointsLog + "  " + adjustedPoints.Count().ToString() + "\r\n");

                        Bitmap previewbitmap = new Bitmap(maxX * multiple, maxY * multiple);
                        int width = previewbitmap.Width;
                        int height = previewbitmap.Height;
                        // Each point becomes a multiple-by-multiple block whose top-left corner is
                        // at the scaled position.
                        foreach (Point point in adjustedPoints)
                        {
                            int scaledX = point.X * multiple;
                            int scaledY = point.Y * multiple;
                            previewbitmap.SetPixel(scaledX, scaledY, patterncolor);
                            for (int dx = 0; dx < multiple; dx++)
                            {
                                for (int dy = 0; dy < multiple; dy++)
                                {
                                    int px = scaledX + dx;
                                    int py = scaledY + dy;
                                    if (px >= 0 && py >= 0 && px < width && py < height)
                                    {
                                        previewbitmap.SetPixel(px, py, patterncolor);
                                    }
                                }
                            }
                        }
                        errorlog($"maxx = {maxX} maxy = {maxY} width = {width} height = {height} \r\n");
                        Invoke(new Action(() =>
                        {
                            // The picture box gets a copy, so it does not share the bitmap drawn
                            // here.
                            patternpictureBox3.Image?.Dispose();
                            patternpictureBox3.Image = (Bitmap)previewbitmap.Clone();
                            patternpictureBox3.Invalidate();
                        }));
                        previewbitmap.Dispose();

                        if (colordepthcomboBox1.SelectedIndex < 0)
                        {
                            // Select the first depth entry when nothing is chosen, so SelectedItem
                            // has a value to parse.
                            colordepthcomboBox1.SelectedIndex = 0;
                        }
                        int depth = 10;
                        int.TryParse(colordepthcomboBox1.SelectedItem?.ToString(), out depth);
                        int red = int.Parse(values[1]);
                        int green = int.Parse(values[2]);
                        int blue = int.Parse(values[3]);
                        int alpha = int.Parse(values[4]);
                        // Each channel accepts value ± depth. Red 200 with depth 10 gives
                        // 190..210.
                        Rmin = red - depth;
                        Rmax = red + depth;
                        Gmin = green - depth;
                        Gmax = green + depth;
                        Bmin = blue - depth;
                        Bmax = blue + depth;
                        labelcolorr.Text = red.ToString();
                        labelcolorg.Text = green.ToString();
                        labelcolorb.Text = blue.ToString();
                        labelcolora.Text = alpha.ToString();
                        firstsetdetectrgb();
                        colorpicrefresh();
                    }
                }
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
        }

        /// <summary>
        /// The pivot is the topmost point, and the leftmost of those on a tie. Points
        /// (5,3),(2,3),(1,7) become (3,0),(0,0),(-1,4), so X can go negative.
        /// </summary>
        private List<Point> AdjustPointsByMinXY(List<Point> pointList)
        {
            if (pointList == null || !pointList.Any())
            {
                return new List<Point>();
            }
            int minY = pointList.Min(p => p.Y);
            List<Point> minYPoints = pointList.Where(p => p.Y == minY).ToList();
            int minXOfMinYPoints = minYPoints.Min(p => p.X);
            Point pivotPoint = minYPoints.First(p => p.X == minXOfMinYPoints);
            return pointList.Select(p => new Point(p.X - pivotPoint.X, p.Y - pivotPoint.Y)).ToList();
        }

        private async Task clientsresizes()
        {
            if (listBox3.Items.Count == 0)
            {
                errorlog(" listBox3.Items.Count zero \r\n");
                return;
            }
            foreach (object item in listBox3.Items)
            {
                // Each listBox3 entry is "name,pid"; the pid is the second field.
                int pid = int.Parse(((string)item).Split(',')[1]);
                resizeprocess(pid);
                // Windows are handled one at a time, 700 ms apart.
                await Task.Delay(700);
            }
        }

        /// <summary>
        /// Returns false if restoring, focusing or reading the window rectangle fails. A failed
        /// move is only logged and still returns true.
        /// </summary>
        private bool resizeprocess(int pid)
        {
            IntPtr hWnd = Process.GetProcessById(pid).MainWindowHandle;
            if (ShowWindow(hWnd, SW_RESTORE))
            {
                errorlog("창을 복원했습니다.");
            }
            else
            {
                errorlog("창을 복원하는 데 실패했습니다.");
                return false;
            }
            if (SetForegroundWindow(hWnd))
            {
                errorlog("창에 포커스를 설정했습니다.");
            }
            else
            {
                errorlog("창에 포커스를 설정하는 데 실패했습니다.");
                return false;
            }
            Rectangle rect = default(Rectangle);
            if (GetWindowRect(hWnd, out rect))
            {
                errorlog($"(캡쳐) 전체 화면에서의 시작 좌표: X = {rect.Left}, Y = {rect.Top}, right = {rect.Right}, bottom = {rect.Bottom} \r\n");
            }
            else
            {
                errorlog("창 크기를 가져오는 데 실패했습니다.");
                return false;
            }
            int width = rect.Width;
            int height = rect.Height;
            // A window already at (0,0) with size 921x641 is left as it is.
            if (width != 921 || height != 641 || rect.Left != 0 || rect.Top != 0)
            {
                if (SetWindowPos(hWnd, HWND_TOP, 0, 0, 921, 641, 64u))
                {
                    errorlog($"PID {pid}의 윈도우 크기 조절 성공: (0,0) 921x641");
                }
                else
                {
                    int errorCode = Marshal.GetLastWin32Error();
                    errorlog($"오류: PID {pid}의 윈도우 크기 조절 실패 (에러 코드: {errorCode}).");
                }
            }
            return true;
        }

        private async void clientsresizebutton3_Click(object sender, EventArgs e)
        {
            await clientsresizes();
        }

        private async void totalrecallbutton3_Click(object sender, EventArgs e)
        {
            // The second click clears the flags that the playback loops check, which ends the run.
            if (clientplaybool)
            {
                clientplaylabel15.Text = "○";
                clientplaylabel15.ForeColor = Color.Black;
                clientplaybool = false;
                playing = false;
                return;
            }
            // With no playlist chosen there is nothing to play.
            if (total_recall_comboBox1.SelectedItem == null)
            {
                return;
            }
            clientplaylabel15.Text = "●";
            clientplaylabel15.ForeColor = Color.Green;
            clientplaybool = true;
            await totalload();
        }

        /// <summary>
        /// Plays every .macros or .clicks file in the chosen folder under "clicks", one file after
        /// another, across all clients in listBox3.
        /// </summary>
        private async Task<bool> totalload()
        {
            string filePath = "";
            int startindex = 0;
            Invoke(new Action(() =>
            {
                int.TryParse(totalrecallstartindextextBox8.Text, out startindex);
                string folderName = total_recall_comboBox1.SelectedItem.ToString();
                filePath = executablePathlocal + "\\clicks\\" + folderName;
            }));
            errorlog(filePath + "\r\n");
            DirectoryInfo directory = new DirectoryInfo(filePath);
            // A missing folder is created, and false is returned without playing anything.
            if (!directory.Exists)
            {
                directory.Create();
                return false;
            }
            errorlog(directory.FullName + "\r\n");
            // Files are taken in the order GetFiles returns them; they are not sorted here.
            string[] files = Directory.GetFiles(filePath, "*.*");
            string[] validextensions = new string[] { ".macros", ".clicks" };
            int fileCount = files.Count();
            errorlog(fileCount.ToString() + "\r\n");
            listBox1.Items.Clear();
            int tot = files.Length;
            int index = 0;
            foreach (string file in files)
            {
                string extension = Path.GetExtension(file).ToLower();
                string filename = Path.GetFileName(file);
                Invoke(new Action(() =>
                {
                    Text = "Mouse Helper 7 " + filename + " : current clicks file name  index => " + index.ToString() + "/" + tot.ToString();
                    currentclickindextextBox8.Text = (index + 1).ToString() + "/" + tot.ToString() + " : " + filename;
                }));
                // index counts every file, including ones with other extensions. A start index of
                // 2 therefore skips the first two files of any kind.
                if (Array.Exists(validextensions, ext => ext == extension) && startindex <= index)
                {
                    mouseEvents.Clear();
                    Invoke(new Action(() =>
                    {
                        listBox2.Items.Clear();
                    }));
                    using (StreamReader reader = new StreamReader(file))
                    {
                        string line = "";
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (!string.IsNullOrWhiteSpace(line))
                            {
                                string[] values = line.Split(',');
                                int x = int.Parse(values[0]);
                                int y = int.Parse(values[1]);
                                string buttonState = values[2];
                                long delta = long.Parse(values[3]);
                                int keyCode = int.Parse(values[4]);
                                int extraValue = 0;
                                if (values.Length > 5)
                                {
                                    int.TryParse(values[5], out extraValue);
                                }
                                MouseEvent mouseEvent = new MouseEvent(x, y, buttonState, delta, keyCode, extraValue);
                                mouseEvents.Add(mouseEvent);
                                string eventline = $"{x},{y},{buttonState},{delta},{keyCode}";
                                Invoke(new Action(() =>
                                {
                                    listBox2.Items.Add(eventline);
                                }));
                            }
                        }
                    }
                    await totalrecall();
                    // clientplaybool is checked only between clients and between files. Clearing
                    // it does not cut a running playlist call short here.
                    if (!clientplaybool)
                    {
                        break;
                    }
                }
                index++;
                if (!clientplaybool)
                {
                    break;
                }
            }
            Text = "Mouse Helper 7 ";
            clientplaybool = false;
            playing = false;
            Invoke(new Action(() =>
            {
                clientplaylabel15.Text = "○";
                clientplaylabel15.ForeColor = Color.Black;
            }));
            // The result reflects only the last file loaded: true if it held at least one event.
            if (mouseEvents.Count() > 0)
            {
                return true;
            }
            return false;
        }

        private async Task<bool> totalrecall()
        {
            if (listBox3.Items.Count > 0)
            {
                if (listBox3.SelectedIndex < 0)
                {
                    listBox3.SelectedIndex = 0;
                }
                int tot = listBox3.Items.Count;
                int startindex = listBox3.SelectedIndex;
                int i = 0;
                while (i < tot)
                {
                    int current = startindex + i;
                    if (listBox3 == null)
                    {
                        errorlog(" clients list not exists  \r\n");
                        break;
                    }
                    // The client before the selected one plays first and the order wraps: with 3
                    // clients and the selection at 0, i = 0, 1, 2 picks indexes 2, 0, 1.
                    listBox3.SelectedIndex = (current - 1 + tot) % tot;
                    int pid = 0;
                    string clientname = "";
                    string selected = listBox3?.SelectedItem as string;
                    if (selected != null)
                    {
                        string[] parts = selected.Split(',');
                        if (parts.Length >= 2 && int.TryParse(parts[1], out pid))
                        {
                            clientcall(pid);
                            clientname = parts[0];
                        }
                    }
                    playing = true;
                    // pid stays 0 when the entry has no numeric second field, and playback still
                    // runs with it.
                    await Task.Run(() => playlist(pid, mouseEvents));
                    await Task.Delay(250);
                    errorlog($"{clientname},{pid} \r\n");
                    // Taking the semaphore and releasing it at once holds nothing; it only waits
                    // until the semaphore is free before moving to the next client.
                    await semaphore.WaitAsync();
                    semaphore.Release();
                    if (!clientplaybool)
                    {
                        break;
                    }
                    i++;
                }
            }
            if (listBox3 != null)
            {
                listBox3.SelectedIndex = 0;
            }
            return true;
        }

        private void delclientbutton3_Click(object sender, EventArgs e)
        {
            if (listBox3.Items.Count > 0 && listBox3.SelectedIndex >= 0)
            {
                listBox3.Items.RemoveAt(listBox3.SelectedIndex);
            }
        }

        private void dllcheckbutton3_Click(object sender, EventArgs e)
        {
            // The box text from before this click is kept as the saved list. The clipboard lines
            // checked later are compared against it.
            lastdllcheck = loginpage_dllcheck_richTextBox5.Text;
            loginpage_dllcheck_richTextBox5.Text = "";
            if (mousehelper7.codes.ProcessSecurity.EnableDLLInjectionProtection())
            {
                loginpage_dllcheck_richTextBox5.Text += "Set process mitigation policy for DLL injection protection \r\n";
                mousehelper7.codes.ProcessSecurity.EnableDEP();
                loginpage_dllcheck_richTextBox5.Text += "Enable Data Execution Prevention (DEP) \r\n";
            }
            Program.Run();
            PasteClipboardToRichTextBox();
        }

        private void PasteClipboardToRichTextBox()
        {
            // Only the part after the last backslash is kept, lowercased. Blank results are
            // dropped.
            string[] lastLines = lastdllcheck.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            tlines.Clear();
            foreach (string line in lastLines)
            {
                string name = line.Split('\\').Last().Trim().ToLower();
                if (name != "")
                {
                    tlines.Add(name);
                }
            }
            string clipboardText = "";
            if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                clipboardText = Clipboard.GetText(TextDataFormat.Text);
            }
            else
            {
                MessageBox.Show("클립보드에 붙여넣을 텍스트가 없습니다.");
            }
            // Clipboard lines whose file name is in the saved list are shown in black, the rest in
            // red. An empty clipboard shows the message and adds nothing.
            foreach (string line in clipboardText.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                string name = line.Split('\\').Last().Trim();
                if (name != "")
                {
                    if (List_Include(name.ToLower()))
                    {
                        AppendColoredText(line + "\r\n", Color.Black);
                    }
                    else
                    {
                        AppendColoredText(line + "\r\n", Color.Red);
                    }
                }
            }
        }

        private bool List_Include(string s)
        {
            foreach (string line in tlines)
            {
                // Substring match: "a.dll" counts as listed if any saved name contains it, such as
                // "xa.dll". Both sides are lowercased before this call.
                if (line.Contains(s))
                {
                    return true;
                }
            }
            return false;
        }

        public void AppendColoredText(string newText, Color color)
        {
            Invoke(new Action(() =>
            {
                loginpage_dllcheck_richTextBox5.SelectionStart = loginpage_dllcheck_richTextBox5.TextLength;
                loginpage_dllcheck_richTextBox5.SelectionColor = color;
                loginpage_dllcheck_richTextBox5.AppendText(newText);
                loginpage_dllcheck_richTextBox5.SelectionColor = loginpage_dllcheck_richTextBox5.ForeColor;
            }));
        }

        private void pictogglebutton6_Click(object sender, EventArgs e)
        {
            pictureBox1.Visible = !pictureBox1.Visible;
        }

        /// <summary>
        /// Lists each subfolder of "clicks" as a playlist choice and selects the first one.
        /// </summary>
        private void load_total_button6_Click(object sender, EventArgs e)
        {
            string clicksPath = Path.Combine(Application.StartupPath, "clicks");
            if (Directory.Exists(clicksPath))
            {
                string[] directories = Directory.GetDirectories(clicksPath);
                total_recall_comboBox1.Items.Clear();
                foreach (string directory in directories)
                {
                    string folderName = Path.GetFileName(directory);
                    total_recall_comboBox1.Items.Add(folderName);
                }
                if (total_recall_comboBox1.Items.Count > 0)
                {
                    total_recall_comboBox1.SelectedIndex = 0;
                }
                return;
            }
            MessageBox.Show("clicks 폴더가 존재하지 않습니다: " + clicksPath);
        }

        private void acheckbutton6_Click(object sender, EventArgs e)
        {
            foreach (MouseEvent mouseEvent in attackmouseEvents)
            {
                string text = $"({mouseEvent.X},{mouseEvent.Y}),{mouseEvent.LButton},{mouseEvent.Delta},{mouseEvent.Sentkey} \r\n";
                errorlog(text);
            }
        }

        private void hcheckbutton7_Click(object sender, EventArgs e)
        {
            foreach (MouseEvent mouseEvent in harvestmouseEvents)
            {
                string text = $"({mouseEvent.X},{mouseEvent.Y}),{mouseEvent.LButton},{mouseEvent.Delta},{mouseEvent.Sentkey} \r\n";
                errorlog(text);
            }
        }

        private async void activateddevicemanagerbutton6_Click(object sender, EventArgs e)
        {
            // Only one device window exists at a time; a new one is made only after the old one is
            // disposed.
            if (devicemanagingform == null || devicemanagingform.IsDisposed)
            {
                devicemanagingform = new DeviceManaging(this);
            }
            devicemanagingform.Show();
            devicemanagingform.BringToFront();
        }

        private async void locathread()
        {
            // Polls about every 17 ms. Only horizontal movement counts: leftward goes to
            // locapoint01, rightward to locapoint02, both offset by locarect's top-left corner.
            while (reflectloca)
            {
                Point cursor = Cursor.Position;
                int moveX = cursor.X - prevMouse.X;
                if (moveX != 0)
                {
                    if (moveX < 0)
                    {
                        SetCursorPos(locapoint01.X + locarect.Left, locapoint01.Y + locarect.Top);
                        mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0u, 0);
                    }
                    else
                    {
                        SetCursorPos(locapoint02.X + locarect.Left, locapoint02.Y + locarect.Top);
                        mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0u, 0);
                    }
                    // Re-read the cursor after the jump so the next pass measures only new
                    // movement, not the jump just made.
                    cursor = Cursor.Position;
                }
                prevMouse = cursor;
                await Task.Delay(17);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
