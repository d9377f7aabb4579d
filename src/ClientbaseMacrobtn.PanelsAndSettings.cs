/*
 * Lets the user edit a pattern image in patternpictureBox3 and manages the form's movable settings
 * panels. A click in pick mode samples one colour, stores an RGB tolerance range and clears every
 * pixel that fails targetcolor; later clicks and drags then paint or erase grid cells, and each
 * release draws a green frame. MouseDown, MouseMove and MouseUp share the patternpic3drag flag:
 * MouseDown sets it, MouseMove erases only while it is set, and MouseUp clears it. Pattern lists
 * are written as '!'-separated sections into a file under the executable's config folder and are
 * read back from it; macro and schedule file names are listed from sibling folders. Activation and
 * upgrade buttons hand their work to upgraderinstance, and the pattern editor only opens once
 * activation and client checks pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mousehelper7
{
    public partial class ClientbaseMacrobtn : Form
    {
        
        /// <summary>
        /// Has two modes chosen by patternpickbool. In pick mode it samples a colour and filters
        /// the whole image. Otherwise it maps the click into image pixels and paints one
        /// renderMultiple-sized cell. Both modes replace the image with a new bitmap and invalidate
        /// the box.
        /// </summary>
        private void patternpictureBox3_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is raised before any work, so MouseMove starts erasing at once. Each early
            // return and the catch lower it again.
            patternpic3drag = true;
            try
            {
                richTextBox1.Text = "";
                labelmousex.Text = e.X.ToString();
                labelmousey.Text = e.Y.ToString();
                
                // In pick mode the mouse position is used directly as a bitmap pixel, with no
                // offset correction. A click outside the bitmap makes GetPixel throw, and the
                // catch logs the error.
                if (patternpickbool)
                {
                    Bitmap bitmap = (Bitmap)this.patternpictureBox3.Image.Clone();
                    Color tempcolor = bitmap.GetPixel(e.X, e.Y);

                    labelcolorr.Text = tempcolor.R.ToString();
                    labelcolorg.Text = tempcolor.G.ToString();
                    labelcolorb.Text = tempcolor.B.ToString();
                    labelcolora.Text = tempcolor.A.ToString();

                    // With nothing chosen in the combo box, the first entry is used so that
                    // SelectedItem is not null below. An entry that does not parse gives a depth
                    // of 0, which means an exact match.
                    if (colordepthcomboBox1.SelectedIndex == -1) {
                        colordepthcomboBox1.SelectedIndex = 0;
                    }
                    
                    int.TryParse(colordepthcomboBox1.SelectedItem.ToString(), out int depth);

                    // The range is the sampled value plus or minus depth, with no clamping to
                    // 0..255. For example, R=100 with depth 10 gives Rmin 90 and Rmax 110, and R=5
                    // with depth 10 gives Rmin -5. Alpha gets no range.
                    Rmin = tempcolor.R - depth;
                    Rmax = tempcolor.R + depth;

                    Gmin = tempcolor.G - depth;
                    Gmax = tempcolor.G + depth;

                    Bmin = tempcolor.B - depth;
                    Bmax = tempcolor.B + depth;

                    // Records the pick as "1,R,G,B,A,depth". For example, an opaque pure red pick
                    // with depth 10 reads "1,255,0,0,255,10".
                    targetconfirmtextBox10.Text = $"1,{tempcolor.R},{tempcolor.G},{tempcolor.B},{tempcolor.A},{depth}";

                    colorpicrefresh();
                    int bitmapWidth = bitmap.Width;
                    int bitmapHeight = bitmap.Height;
                    Color transparent = Color.FromArgb(0, 0, 0, 0);

                    // Every pixel of the clone is tested with targetcolor after the range fields
                    // are set. Each pixel that fails becomes fully transparent (A=0, R=0), which
                    // is the exact value the edit branch later treats as "cleared".
                    for (int x = 0; x < bitmapWidth; x++)
                    {
                        for (int y = 0; y < bitmapHeight; y++)
                        {
                            Color color = bitmap.GetPixel(x, y);
                            // 색상이 일치하지 않으면 투명하게 변경
                            if (!targetcolor(color))
                            {
                                bitmap.SetPixel(x, y, transparent);
                            }
                        }
                    }
                    // The filtered clone replaces the displayed image, so the sampled colour's
                    // matching pixels are all that remain visible.
                    patternpictureBox3.Image = bitmap;

                    patternpictureBox3.Invalidate();

                    // Picking is one-shot; later clicks edit cells until the flag is set again. A
                    // pick is no drag, so moves before the release erase nothing.
                    patternpickbool = false;
                    patternpic3drag = false;
                    errorlog($"{Rmin},{Gmin},{Bmin} \r\n");
                    return;
                }

                // Works out where the image sits inside the box so that a mouse position can be
                // turned into a pixel. The ratios compare the control's outer Width/Height with
                // its ClientSize. When there is no border they are equal, the else branch runs and
                // offsetX comes out about 0, so x0 is roughly e.X.
                int originalWidth = patternpictureBox3.Width;
                int originalHeight = patternpictureBox3.Height;
                int renderedWidth = patternpictureBox3.ClientSize.Width;
                int renderedHeight = patternpictureBox3.ClientSize.Height;

                float imageAspectRatio = (float)originalWidth / originalHeight;
                float picBoxAspectRatio = (float)renderedWidth / renderedHeight;

                //이미지가 박스 내에서 실제로 렌더링되는 크기와 위치를 계산
                int actualImageWidth, actualImageHeight;
                int offsetX = 0, offsetY = 0;

                // The wider ratio fills the full width and centres vertically. For example, a
                // rendered width of 200 with ratio 2.0 gives a height of 100, and a rendered
                // height of 160 gives offsetY = (160-100)/2 = 30.
                if (imageAspectRatio > picBoxAspectRatio)
                {
                    actualImageWidth = renderedWidth;
                    actualImageHeight = (int)(renderedWidth / imageAspectRatio);
                    offsetY = (renderedHeight - actualImageHeight) / 2;
                }
                else
                {
                    actualImageWidth = (int)(renderedHeight * imageAspectRatio);
                    actualImageHeight = renderedHeight;
                    offsetX = (renderedWidth - actualImageWidth) / 2;
                }

                // With no image there is nothing to edit. The drag flag is lowered so that
                // MouseMove does not try to clone a null image.
                if (this.patternpictureBox3.Image == null)
                {
                    patternpic3drag = false;
                    return;
                }

                // The clone becomes the working copy. The original is disposed and detached before
                // editing, so the box never paints a disposed bitmap. Every path below must put
                // pickbitmap back into the box.
                Bitmap pickbitmap = (Bitmap)this.patternpictureBox3.Image.Clone();
                this.patternpictureBox3.Image.Dispose();
                this.patternpictureBox3.Image = null;
                patternpictureBox3.Invalidate();

                int width = pickbitmap.Width;
                int height = pickbitmap.Height;
                
                // Sets the cell size in bitmap pixels. Empty, non-numeric, zero or negative text
                // all fall back to 1, which edits a single pixel.
                int.TryParse(multipletextBox10.Text, out int renderMultiple);

                if (renderMultiple <= 0) renderMultiple = 1;

                // Converts the position to bitmap coordinates by removing the letterbox offset.
                // The range check below is made in these coordinates.
                int x0 = e.X - offsetX;
                int y0 = e.Y - offsetY;



                // A click off the image puts the image back unchanged.
                if (x0 < 0 || x0 >= width || y0 < 0 || y0 >= height)
                {
                    patternpictureBox3.Image = pickbitmap;
                    patternpic3drag = false;
                    return;
                }

                // Integer division snaps the pixel to its cell. For example, x0=37 with
                // renderMultiple 8 gives gridX 4 and startX 32, so the cell covering x 32..39 is
                // painted.
                int gridX = x0 / renderMultiple;
                int gridY = y0 / renderMultiple;

                int startX = gridX * renderMultiple;
                int startY = gridY * renderMultiple;

               
                // Transparent is the default, so clicking a visible pixel erases its cell.
                Color paintcolor = Color.FromArgb(0, 0, 0, 0);

                Color firstcolor = pickbitmap.GetPixel(x0, y0);

                // A pixel with R=0 and A=0 counts as cleared, so clicking it restores the cell
                // using the ARGB values last shown in the colour labels. This makes a click a
                // toggle between erase and restore. If the labels are empty they parse to 0, and
                // the restore paints transparent.
                if (firstcolor.R == 0 && firstcolor.A == 0)
                {
                    int.TryParse(labelcolorr.Text, out int r);
                    int.TryParse(labelcolorg.Text, out int g);
                    int.TryParse(labelcolorb.Text, out int b);
                    int.TryParse(labelcolora.Text, out int a);
                    //치환 대상 색상
                    paintcolor = Color.FromArgb(a, r, g, b);
                }

                //치환 색상
                if (patternnotpickbool)
                {
                    // patternnotpickbool overrides both the erase and restore choices, so every
                    // click paints the cell opaque black.
                    paintcolor = Color.Black;
                }

                // The bounds test clips cells at the right and bottom edges. For example, with a
                // width of 50 and a cell of 8 starting at 48, only x 48 and 49 are written.
                for (int dy = 0; dy < renderMultiple; dy++)
                {
                    for (int dx = 0; dx < renderMultiple; dx++)
                    {
                        int px = startX + dx;
                        int py = startY + dy;
                        if (px >= 0 && px < width && py >= 0 && py < height)
                            pickbitmap.SetPixel(px, py, paintcolor);
                    }
                }
                patternpictureBox3.Image = pickbitmap;
                patternpictureBox3.Invalidate();
            }
            catch (Exception ex)
            {
                // Any failure ends the drag so that MouseMove stops editing. The exception text
                // goes to errorlog.
                errorlog(ex.ToString());
                patternpic3drag = false;
            }
        }
        
        /// <summary>
        /// Always mirrors the mouse position into the labels. While patternpic3drag is set, it
        /// erases the cell under the cursor using the same offset and grid maths as MouseDown.
        /// </summary>
        private void patternpictureBox3_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                labelmousex.Text = e.X.ToString();
                labelmousey.Text = e.Y.ToString();

                if (patternpic3drag) 
                {
                    // This repeats MouseDown's letterbox calculation, so a drag and a click land
                    // on the same cell for the same point.
                    int originalWidth = patternpictureBox3.Width;
                    int originalHeight = patternpictureBox3.Height;
                    int renderedWidth = patternpictureBox3.ClientSize.Width;
                    int renderedHeight = patternpictureBox3.ClientSize.Height;

                    float imageAspectRatio = (float)originalWidth / originalHeight;
                    float picBoxAspectRatio = (float)renderedWidth / renderedHeight;

                    //이미지가 박스 내에서 실제로 렌더링되는 크기와 위치를 계산
                    int actualImageWidth, actualImageHeight, offsetX = 0, offsetY = 0;

                    if (imageAspectRatio > picBoxAspectRatio)
                    {
                        actualImageWidth = renderedWidth;
                        actualImageHeight = (int)(renderedWidth / imageAspectRatio);
                        offsetY = (renderedHeight - actualImageHeight) / 2;
                    }
                    else
                    {
                        actualImageWidth = (int)(renderedHeight * imageAspectRatio);
                        actualImageHeight = renderedHeight;
                        offsetX = (renderedWidth - actualImageWidth) / 2;
                    }

                    // Like MouseDown, it swaps a fresh clone in for the disposed original on every
                    // move event, so a long drag allocates one bitmap per event.
                    Bitmap pickbitmap = (Bitmap)this.patternpictureBox3.Image.Clone();
                    this.patternpictureBox3.Image.Dispose();
                    this.patternpictureBox3.Image = null;
                    patternpictureBox3.Invalidate();

                    int width = pickbitmap.Width;
                    int height = pickbitmap.Height;

                    int.TryParse(multipletextBox10.Text, out int renderMultiple);

                    if (renderMultiple <= 0) renderMultiple = 1;

                    // 렌더링된 이미지 내의 마우스 좌표를 원본 이미지의 실제 좌표로 변환
                    // offsetX와 offsetY를 빼서 상대 좌표를 구함
                    int x0 = e.X - offsetX;
                    int y0 = e.Y - offsetY;

                    // C# division truncates toward zero, so x0 from -1 to -(renderMultiple-1)
                    // still gives grid 0 and erases the first cell. For example, x0=-3 with a cell
                    // of 8 gives startX 0. From x0=-9 on, startX is -8 or lower and the bounds
                    // test skips every pixel.
                    int gridX = x0 / renderMultiple;                    
                    int gridY = y0 / renderMultiple;

                    int startX = gridX * renderMultiple;
                    int startY = gridY * renderMultiple;

                    // Logs the raw mouse position and the grid cell on every move, so a drag
                    // writes one log line per event.
                    errorlog($" {e.X} {e.Y}   {gridX}  {gridY}");

                    // A drag only ever erases to transparent. Restoring or painting black happens
                    // only on MouseDown.
                    for (int dy = 0; dy < renderMultiple; dy++)
                    {
                        for (int dx = 0; dx < renderMultiple; dx++)
                        {
                            int px = startX + dx;
                            int py = startY + dy;
                            if (px >= 0 && px < width && py >= 0 && py < height)
                                pickbitmap.SetPixel(px, py, Color.FromArgb(0,0,0,0));
                        }
                    }
                    patternpictureBox3.Image = pickbitmap;
                    patternpictureBox3.Invalidate(); 


                }                
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on every release, including after a pick. It draws a one-pixel green frame around
        /// the image's outer edge and then lowers the drag flag.
        /// </summary>
        private void patternpictureBox3_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (patternpictureBox3.Image == null)
                {
                    return;
                }

                // The frame is written into the bitmap pixels themselves, not drawn over the
                // control. For a 1x1 image, all four writes hit the same pixel.
                Bitmap editBitmap = (Bitmap)patternpictureBox3.Image.Clone();
                int width = editBitmap.Width;
                int height = editBitmap.Height;

                // 위쪽과 아래쪽 줄
                for (int x = 0; x < width; x++)
                {
                    editBitmap.SetPixel(x, 0, Color.Green);
                    editBitmap.SetPixel(x, height - 1, Color.Green);
                }

                // 왼쪽과 오른쪽 줄
                for (int y = 0; y < height; y++)
                {
                    editBitmap.SetPixel(0, y, Color.Green);
                    editBitmap.SetPixel(width - 1, y, Color.Green);
                }

                patternpictureBox3.Image = editBitmap;
                patternpictureBox3.Invalidate();

            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }

            // This sits outside the try, so the drag ends even when the frame drawing fails or
            // there is no image.
            patternpic3drag = false;
        }



        /// <summary>
        /// Builds an address from upgraderinstance.adlink and the current file path, then opens it
        /// with LinkLauncher. Any failure is only logged.
        /// </summary>
        private void adpictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // The characters are swapped one after another: '-' becomes '?', '~' becomes '/',
                // and '%' becomes '_'. Because '%' is replaced last, a '%' produced by an earlier
                // step would also be turned into '_'.
                string link = "http://" + upgraderinstance.adlink.Replace("-", "?").Replace("~", "/").Replace("%", "_");
                string file = upgraderinstance.currentFilePath;

                // Puts the path into the query form. For example, C:\My Files\a.txt becomes
                // C-%My_Files%a.txt, because spaces are changed before the separators.
                file=file.Replace(" ", "_").Replace("/", "%").Replace("\\", "%").Replace(":", "-");

                // With no '?' in the address the file starts a new query. Otherwise it is appended
                // with '&', and that appended part is wrapped in double quotes.
                if (link.Contains('?') == false)
                {
                    link = link + "?ad='" + file + "'";
                }
                else
                {
                    link = link + "\"&ad='" + file + "'\"";
                }

                LinkLauncher(link);
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }

        }

        /// <summary>
        /// Opens a URL with the system's default handler. A failure is shown in richTextBox1 and is
        /// never rethrown to the caller.
        /// </summary>
        private void LinkLauncher(string url)
        {
            try
            {
                // 셸을 통해 URL을 여는 명령
                var startInfo = new System.Diagnostics.ProcessStartInfo(url)
                {
                    UseShellExecute = true
                };
                // UseShellExecute set to true makes Process.Start hand the URL to the shell
                // instead of trying to run it as an executable path.
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                richTextBox1.AppendText("웹 브라우저를 열 수 없습니다: " + ex.Message);
            }

        }

        private void adchangebutton2_Click(object sender, EventArgs e)
        {
            upgraderinstance.adwebload();
        }


        /// <summary>
        /// Asks upgraderinstance for a version check. Any exception becomes a message box plus a
        /// log line, so the button never crashes the form.
        /// </summary>
        private void upgradebutton2_Click(object sender, EventArgs e)
        {

            try
            {
                //upgarde판 체크
                upgraderinstance.versioncheck("jaltafen", "mousehelper7", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show("need server connection." + ex.ToString());
                errorlog("upgarde server online yet...");
            }


        }

        /// <summary>
        /// The order matters: emailcheckfunc is awaited before upgraderinstance.activecheck runs,
        /// and only then is the Activate button's warning colour cleared.
        /// </summary>
        private async void Activatebutton2_Click(object sender, EventArgs e)
        {
            // While realipaddrtxt still shows its placeholder text "realip", both email and cell
            // number must be filled in before activation is attempted.
            if (realipaddrtxt.Text == "realip")
            {
                if (emailtxt.Text == "" || cellltextBox11.Text == "")
                {
                    MessageBox.Show("Need Email and Cell number please.");
                    return;
                }

            }

            await emailcheckfunc();

            //success active check
            upgraderinstance.activecheck("jaltafen", "mousehelper7", "");
           
            // Resets the red colour that autohuntpatterneditbutton3_Click sets when activation is
            // missing.
            Invoke(new Action(() =>
            {
                Activatebutton2.ForeColor = Color.Black; //exclaim mark 삭제
            }));

        }


        /// <summary>
        /// Calls the same upgraderinstance.activecheck as the Activate button, but passes
        /// "uniqueprocess" as the third argument instead of an empty string.
        /// </summary>
        public void activecheck()
        {
            upgraderinstance.activecheck("jaltafen", "mousehelper7", "uniqueprocess");
        }

        /// <summary>
        /// Writes values straight into the executable folder, not into config. A null value returns
        /// false without writing. An empty string is written and returns true.
        /// </summary>
        private bool savesetting(string filename, string values)
        {
            try
            {
                if (values != null)
                {
                    //설정 파일의 경로를 설정
                    string settingsFilePath = $@"{executablePathlocal}\{filename}";

                    // 저장할 내용
                    string settingsContent = values ?? "";

                    // 파일에 저장
                    try
                    {
                        // 텍스트 파일에 내용 저장
                        System.IO.File.WriteAllText(settingsFilePath, settingsContent);
                        errorlog("파일에 내용이 성공적으로 저장되었습니다: " + settingsFilePath);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        errorlog("파일 저장 중 오류 발생: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Saves to the config subfolder, creating it first if needed. Null or empty content is
        /// refused and returns false without touching any existing file.
        /// </summary>
        private bool savefile(string filename, string values)
        {

            try
            {
                // 저장할 디렉터리 경로 설정 및 생성
                string saveDirectory = $@"{executablePathlocal}\config";
                if (!System.IO.Directory.Exists(saveDirectory))
                {
                    System.IO.Directory.CreateDirectory(saveDirectory);
                }

                // 저장할 내용
                if (string.IsNullOrEmpty(values))
                {
                    errorlog("저장할 내용이 없습니다.");
                    return false;
                }

                // 파일 저장 경로 설정
                string saveFilePath = System.IO.Path.Combine(executablePathlocal, "config", filename);

                // 재시도 로직
                for (int attempt = 0; attempt < 3; attempt++)
                {
                    // Up to three writes are attempted. Only IOException triggers another try,
                    // with a 100 ms pause between tries. The calling thread blocks for at most
                    // about 200 ms before the final failure.
                    try
                    {
                        // 텍스트 파일에 내용 저장
                        System.IO.File.WriteAllText(saveFilePath, values);
                        errorlog("파일에 내용이 성공적으로 저장되었습니다: " + saveFilePath);
                        return true; // 성공적으로 저장되면 true 반환
                    }
                    catch (System.IO.IOException ex)
                    {
                        errorlog($"파일 저장 중 오류 발생 (재시도 {attempt + 1}/3): {ex.Message}");

                        // 대기 후 재시도
                        if (attempt < 2)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions, such as UnauthorizedAccessException, end the loop at
                        // once because retrying would not change the result.
                        errorlog("파일 저장 중 예외 발생: " + ex.Message);
                        return false; // 다른 예외 발생 시 즉시 실패
                    }
                }

                // 모든 재시도 실패
                errorlog("모든 재시도에 실패했습니다. 파일을 저장할 수 없습니다.");
                return false;
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Reads a file from the config folder into outvalues and returns true. A missing file or a
        /// read error returns false with outvalues set to "fail...".
        /// </summary>
        private bool loadfile(string filename, out string outvalues)
        {
            try
            {
                // 파일 경로 설정
                string settingsFilePath = $@"{executablePathlocal}\config\{filename}";

                try
                {
                    // 설정 파일 존재 여부 확인
                    if (System.IO.File.Exists(settingsFilePath))
                    {
                        // 텍스트 파일의 내용을 읽어옴
                        string settingsContent = System.IO.File.ReadAllText(settingsFilePath);

                        outvalues = settingsContent;

                        return true;

                    }
                }
                catch (Exception ex)
                {
                    outvalues = $"파일 로드 중 오류 발생: {ex.Message}";
                }
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
            outvalues = "fail...";
            return false;
        }

        //display picturebox1.
        private void pictureboxbutton2_Click(object sender, EventArgs e)
        {
            // Toggles pictureBox1 between shown and hidden.
            pictureBox1.Visible = !pictureBox1.Visible;
        }

        private async void TestCapturebutton2_Click(object sender, EventArgs e)
        {
            await testcapture();
        }

        /// <summary>
        /// Serialises three sections, each starting with '!', and writes them to config\patterns.
        /// The sections are targetpatterns, resourcespatterns and the TargetColorlistBox4 items,
        /// and each entry inside a section starts with '&amp;'. For example, one target pattern
        /// (1,2),(3,4), no resources and the items "a" and "b" give
        /// "!&amp;,{X=1,Y=2},{X=3,Y=4}!!&amp;a&amp;b".
        /// </summary>
        private void savepatternsetting()
        {   
            try
            {
                System.Text.StringBuilder sbvalues = new System.Text.StringBuilder();

                // 미리 지정 패턴 저장
                sbvalues.Append("!");
                foreach (var pattern in targetpatterns)
                {
                    try
                    {
                        sbvalues.Append("&");
                        foreach (var point in pattern)
                        {
                            // Point's ToString yields "{X=1,Y=2}", and decodepatternlist takes
                            // this text apart again by splitting on '}'.
                            sbvalues.Append($",{point}");
                        }

                        errorlog("=======" + pattern.Count.ToString() + "\r\n");
                    }
                    catch(Exception ex)
                    {
                        errorlog(ex.ToString());
                    }
                }

                // 자원타겟
                sbvalues.Append("!");
                foreach (var pattern in resourcespatterns)
                {
                    try
                    {
                        sbvalues.Append("&");
                        foreach (var point in pattern)
                        {
                            sbvalues.Append($",{point}");
                        }
                    }
                    catch (Exception ex)
                    {
                        errorlog(ex.ToString());
                    }
                }

                // 추가패턴 저장
                sbvalues.Append("!");
                // Each list box item is cast to string and written as is. An item containing '!'
                // or '&' would change the section or entry count when the file is read back.
                foreach (string temp in TargetColorlistBox4.Items)
                {
                    sbvalues.Append($"&{temp}");
                }

                savefile("patterns", sbvalues.ToString());
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }

        }
        
        private void loadpatternsetting()
        {
            loadpatterns("patterns");
        }

        /// <summary>
        /// Restores the three collections from a file written by savepatternsetting. Sections are
        /// applied only when the file splits into exactly four parts.
        /// </summary>
        private void loadpatterns(string patternname)
        {
            try
            {
                string saveFilePath = $@"{executablePathlocal}\config\{patternname}";
                // If no saved file exists, decodedefaultlist appends default entries to
                // TargetColorlistBox4. The point lists stay as they are.
                if (System.IO.File.Exists(saveFilePath))
                {
                    string importedsetting = System.IO.File.ReadAllText($@"{executablePathlocal}\config\{patternname}");


                    // The leading '!' makes element 0 empty. From the savepatternsetting example
                    // the parts are "", "&,{X=1,Y=2},{X=3,Y=4}", "" and "&a&b".
                    string[] patternlist = importedsetting.Split('!');

                    errorlog(saveFilePath + $" cnt : < {patternlist.Count()} >\r\n");

                    // Any other count leaves all three collections unchanged, with only the count
                    // logged.
                    if (patternlist.Length == 4)
                    {
                        errorlog(patternlist[1] + "\r\n");
                        // The out arguments replace the targetpatterns and resourcespatterns
                        // fields with newly built lists rather than filling the existing ones.
                        this.decodepatternlist(patternlist[1], out targetpatterns);
                        this.decodepatternlist(patternlist[2], out resourcespatterns);
                        this.decodepatternlist(patternlist[3], TargetColorlistBox4);
                
                    }
                                        
                }
                else
                {
                    //기본 설정패턴 초기화.
                    decodedefaultlist(TargetColorlistBox4);
                }

            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }

        }

        /// <summary>
        /// Appends one text entry per pattern in targetpatterns, resourcespatterns and
        /// targetangrypatterns, in that order, without clearing the list box first. Every pattern
        /// needs at least three points; a shorter one throws, and the exception is caught in
        /// loadpatterns.
        /// </summary>
        private void decodedefaultlist(ListBox targetsp)
        { 
            // 유적 패턴
            foreach (var pattern in targetpatterns)
            {
                // The entry reads "1" followed by the first point's X and Y, the second point's X
                // and Y, the third point's X, and then the group label. For example,
                // (4,5),(6,7),(8,9) gives "1,4,5,6,7,8,enemy".
                string tempstring = "1," +
                    $"{pattern[0].X}," +
                    $"{pattern[0].Y}," +
                    $"{pattern[1].X}," +
                    $"{pattern[1].Y}," +
                    $"{pattern[2].X}," +
                    $"enemy";

                targetsp.Items.Add(tempstring);
            }

            // 자원 패턴
            foreach (var pattern in resourcespatterns)
            {
                string tempstring = "1," +
                    $"{pattern[0].X}," +
                    $"{pattern[0].Y}," +
                    $"{pattern[1].X}," +
                    $"{pattern[1].Y}," +
                    $"{pattern[2].X}," +
                    $"resource";

                targetsp.Items.Add(tempstring);
            }

            // angry 패턴
            foreach (var pattern in targetangrypatterns)
            {
                string tempstring = "1," +
                    $"{pattern[0].X}," +
                    $"{pattern[0].Y}," +
                    $"{pattern[1].X}," +
                    $"{pattern[1].Y}," +
                    $"{pattern[2].X}," +
                    $"angry";

                targetsp.Items.Add(tempstring);
            }

        }

        /// <summary>
        /// Parses one '&amp;'-separated section into point lists. The output list is created before
        /// the try, so the caller gets at least an empty list even when parsing fails midway.
        /// </summary>
        private void decodepatternlist(string values, out List<List<Point>> targetsp)
        {
            targetsp = new List<List<Point>>();

            try
            {
                string[] itempatterns = values.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string onepattern in itempatterns)
                {
                    if (onepattern.Trim() != "")
                    {
                        // For example, ",{X=1,Y=2},{X=3,Y=4}" splits on '}' into ",{X=1,Y=2",
                        // ",{X=3,Y=4" and "". Removing ",{", "X=" and "Y=" leaves "1,2" and "3,4",
                        // which become two points.
                        var pointtexts = onepattern.Split('}');

                        List<Point> outlist = new List<Point>();
                        foreach (string temp in pointtexts)
                        {
                            var coordinates = temp.Replace(",{", "").Replace("X=", "").Replace("Y=", "").Split(',');

                            // The trailing empty piece fails the first TryParse, and && then skips
                            // coordinates[1], so a single-element array does not throw. Negative
                            // values such as "X=-5" parse normally.
                            if (int.TryParse(coordinates[0], out int posx) && int.TryParse(coordinates[1], out int posy))
                            {
                                outlist.Add(new Point(posx, posy));
                            }

                        }
                        targetsp.Add(outlist);
                    }
                }
            }
            catch (Exception ex)
            {
                errorlog(" error : " + ex.ToString());
            }
        }


        /// <summary>
        /// Replaces the list box contents with the non-blank '&amp;'-separated entries. Invoke runs
        /// the work on the UI thread; when already called from the UI thread, it runs inline.
        /// </summary>
        private void decodepatternlist(string outvalues, ListBox targetsp)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    string[] itempatterns = outvalues.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);

                    targetsp.Items.Clear();
                    foreach (string onepattern in itempatterns)
                    {
                        if (onepattern.Trim() != "")
                        {
                            targetsp.Items.Add(onepattern);
                        }
                    }
                }));

            }
            catch (Exception ex)
            {
                errorlog(" error : " + ex.ToString());
            }
        }


        /// <summary>
        /// Reads a config file that holds a single '&amp;'-separated section without '!' markers
        /// and parses it with the same point format as decodepatternlist. If the file is missing,
        /// the result is an empty list.
        /// </summary>
        private void decodeloadpattern(string patternname, out List<List<Point>> targetsp)
        {
            targetsp = new List<List<Point>>();
            try
            {

                if (System.IO.File.Exists($@"{executablePathlocal}\config\{patternname}"))
                {
                    loadfile($"{patternname}", out string outvalues);
                    string[] itempatterns = outvalues.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
                    // Unlike decodepatternlist, there is no blank check here, so a whitespace-only
                    // entry becomes an empty pattern in the result.
                    foreach (string onepattern in itempatterns)
                    {
                        var pointtexts = onepattern.Split('}');

                        List<Point> outlist = new List<Point>();
                        foreach (string temp in pointtexts)
                        {
                            var coordinates = temp.Replace(",{", "").Replace("X=", "").Replace("Y=", "").Split(',');

                            if (int.TryParse(coordinates[0], out int posx) && int.TryParse(coordinates[1], out int posy))
                            {
                                outlist.Add(new Point(posx, posy));
                            }

                        }
                        targetsp.Add(outlist);
                    }

                }

            }
            catch (Exception ex)
            {
                errorlog(" error : " + ex.ToString());
            }
        }

        /// <summary>
        /// The ListBox counterpart of decodeloadpattern. It clears the list box only when the file
        /// exists; otherwise the current items are kept.
        /// </summary>
        private void decodeloadpattern(string patternname, ListBox targetsp)
        {
            try
            {
                if (System.IO.File.Exists($@"{executablePathlocal}\config\{patternname}"))
                {
                    loadfile($"{patternname}", out string outvalues);

                    string[] itempatterns = outvalues.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
                    targetsp.Items.Clear();
                    foreach (string onepattern in itempatterns)
                    {
                        if (onepattern.Trim() != "")
                        {
                            targetsp.Items.Add(onepattern);
                        }
                    }

                }               

            }
            catch (Exception ex)
            {
                errorlog(" error : " + ex.ToString());
            }
        }

        private void ptsavebutton2_Click(object sender, EventArgs e)
        {
            savepatternsetting();
        }

        private void ptloadbutton3_Click(object sender, EventArgs e)
        {
            this.loadpatternsetting();
        }

        /// <summary>
        /// A diagnostic that logs the size of each collection and the point count of every target
        /// pattern.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            errorlog( $"\r\n targetpatterns _ {targetpatterns.Count()} ");
            errorlog($"\r\n resourcespatterns _ {resourcespatterns.Count()} ");
            errorlog($"\r\n TargetColorlistBox4 _ {TargetColorlistBox4.Items.Count}");

            int i = 0;
            foreach (var pattern in targetpatterns)
            {
                errorlog($"\r\n {i++} targetpatterns _ {pattern.Count()} ");
            }
        }

        /// <summary>
        /// selectedPanel holds the grabbed Panel. startPointL is in panel coordinates, which
        /// move along with the panel, so it stays valid for the whole drag.
        /// </summary>
        private void panels_MouseDown(object sender, MouseEventArgs e)
        {

            Panel panel = sender as Panel;
            if (panel != null)
            {
                selectedPanel = panel;
                startPointL = e.Location;  // Panel 기준 클릭 위치
                isDragging = true;

            }

        }

        /// <summary>
        /// startPointL is measured inside the panel, so each move adds only the distance since the
        /// last event. For example, grabbing at (10,10) and moving to (15,12) shifts the panel 5
        /// right and 2 down, after which the cursor is back at (10,10) in panel coordinates.
        /// </summary>
        private void panels_MouseMove(object sender, MouseEventArgs e)
        {

            if (isDragging && selectedPanel != null)
            {
                // Panel 위치에서 차이 계산하여 이동
                selectedPanel.Left += e.X - startPointL.X;
                selectedPanel.Top += e.Y - startPointL.Y;
               
            }
        }

        /// <summary>
        /// A released panel is raised above its siblings. Clearing selectedPanel stops stray move
        /// events from moving it.
        /// </summary>
        private void panels_MouseUp(object sender, MouseEventArgs e)
        {
            //맨앞으로 옴. 
            if(selectedPanel != null)
                selectedPanel.BringToFront();

            isDragging = false;
            selectedPanel = null;

        }

        /// <summary>
        /// Wires the drag handlers onto panels so the three handlers above can move them.
        /// </summary>
        private void eventpanels()
        {
            try
            {
                // Only panels placed directly on the form are wired. A panel nested inside another
                // container is not reached.
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is Panel)
                    {   
                        // Detaching before attaching keeps exactly one subscription per event,
                        // even if this method runs more than once. Removing a handler that was
                        // never attached does nothing.
                        ctrl.MouseDown -= panels_MouseDown;
                        ctrl.MouseMove -= panels_MouseMove;
                        ctrl.MouseUp -= panels_MouseUp;

                        ctrl.MouseDown += panels_MouseDown;
                        ctrl.MouseMove += panels_MouseMove;
                        ctrl.MouseUp += panels_MouseUp;

                    }
                }
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }

        }

        /// <summary>
        /// Opens or closes the pattern editor panel, but only after activation is confirmed and at
        /// least one client is listed.
        /// </summary>
        private void autohuntpatterneditbutton3_Click(object sender, EventArgs e)
        {

            int paidday = 0;
            string realip = "";

            // Invoke reads the two controls on the UI thread before they are checked.
            Invoke(new Action(() =>
            {
                int.TryParse(activetimelabel25.Text, out paidday);
                realip = realipaddrtxt.Text;
            }));

            // Zero or unparseable paid days, or the unchanged placeholder address, count as not
            // activated. The Activate button is coloured red as a prompt.
            if (paidday == 0 || realip == "realip") {

                MessageBox.Show("Need Activate Button push..");
                this.Invoke(new Action(() =>
                {
                    Activatebutton2.ForeColor = Color.Red;
                }));

                return; 
            }

            // An empty client list is refreshed once. If that refresh throws, the method stops
            // without opening the panel.
            if (listBox3.Items.Count == 0) {
                try
                {
                    getclientlist(); //리스트 갱신
                }
                catch (Exception ex)
                {
                    errorlog(ex.ToString());
                    return;
                }
            }

            // Selects the first client when none is selected, so later code that reads
            // SelectedItem gets a value.
            if (listBox3.Items.Count != 0 && listBox3.SelectedIndex < 0)
            {
                listBox3.SelectedIndex = 0;
            }

            // If there are still no clients after the refresh, the client name field is coloured
            // red to point the user to it.
            if (listBox3.Items.Count == 0) {
                MessageBox.Show("cant find client need client name \r\n look left of get client button \r\n <<<<<<");
                clientbasenametxt.ForeColor = Color.Red;
                return;
            }            

            // The config tab is selected first so that the toggled panel is on the visible page.
            // Top is reset on every toggle, including when the panel is being hidden.
            tabControl1.SelectTab(tabPage_config);
            patternpanel1.Visible = !patternpanel1.Visible;
            patternpanel1.BringToFront();
            patternpanel1.Top = 50;
        }

        /// <summary>
        /// Toggles the macro configuration panel and moves it to a fixed height on the config tab.
        /// </summary>
        private void MacroEditbutton3_Click(object sender, EventArgs e)
        {           

            macroconfigpanel1.Visible = !macroconfigpanel1.Visible;
            macroconfigpanel1.BringToFront();
            macroconfigpanel1.Top = 70;

            tabControl1.SelectTab(tabPage_config);
        }

        private void imagepicktestbutton3_Click(object sender, EventArgs e)
        {
           
            imagesquaresensingpanel2.Visible = !imagesquaresensingpanel2.Visible;
            imagesquaresensingpanel2.BringToFront();
            imagesquaresensingpanel2.Top = 70;

            tabControl1.SelectTab(tabPage_config);
        }

        /// <summary>
        /// Shared close handler: it hides whichever control directly contains the clicked button,
        /// so the button must sit directly on its panel.
        /// </summary>
        private void PanelsVisible_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;

            if (button != null && button.Parent != null)
            {
                button.Parent.Visible = false;
            }

        }

        /// <summary>
        /// Fills the click-macro list from the clicks folder and the schedule list from the
        /// schedule folder.
        /// </summary>
        private void scheduleloadbutton3_Click(object sender, EventArgs e)
        {
            loadmacrolist("clicks", this.macrolistBox4);
            loadmacrolist("schedule", this.scheduleslistBox4);
        }
        
        /// <summary>
        /// Lists the names of files in executablePathlocal\patternname that have one of four
        /// extensions; these folders sit beside config, not inside it. A missing folder is created
        /// and the list box is left untouched.
        /// </summary>
        private void loadmacrolist(string patternname, ListBox targetsp)
        {
            try
            {
                string saveDirectory = $@"{executablePathlocal}\{patternname}";
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(saveDirectory);

                if (di.Exists == false)
                {
                    di.Create();
                }
                else
                {
                    try
                    {
                        string[] files = System.IO.Directory.GetFiles(saveDirectory, "*.*");

                        // The extension comparison is case-insensitive because GetExtension's
                        // result is lowered first, so "A.TXT" is listed. Only the file name is
                        // added, without its path.
                        string[] fileextension = new string[] { ".txt", ".macros", ".clicks", ".schedule" };

                        targetsp.Items.Clear();

                        foreach (string file in files)
                        {
                            string extension = System.IO.Path.GetExtension(file).ToLower();

                            if (Array.Exists(fileextension, ext => ext == extension))
                            {
                                string filename = System.IO.Path.GetFileName(file);
                                targetsp.Items.Add(filename);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        richTextBox1.AppendText(ex.ToString());
                    }
                }


            }
            catch (Exception ex)
            {
                errorlog(" error : " + ex.ToString());
            }
        }

        /// <summary>
        /// Reads the schedule file named by the selected item and appends its '&amp;'-separated
        /// steps to that same list box, without clearing it. Empty steps are kept, so
        /// "a&amp;&amp;b" adds "a", "" and "b".
        /// </summary>
        private void loadselectedschedules()
        {

            if (ScheduleSteplistBox4.SelectedIndex == -1 && ScheduleSteplistBox4.Items.Count > 0)
            {
                ScheduleSteplistBox4.SelectedIndex = 0;
            }


            // 저장할 디렉터리 경로 설정 및 생성
            string saveDirectory = $@"{executablePathlocal}\schedule";
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(saveDirectory);

            // A missing schedule folder is created, and the method returns because there can be no
            // file to read yet.
            if (di.Exists == false)
            {
                di.Create();
                return;
            }

            // With no selection the path stays the folder itself. File.Exists is false for a
            // directory, so nothing is read.
            string filename = ScheduleSteplistBox4.SelectedItem as string;
            if (filename != null)
                saveDirectory = $@"{saveDirectory}\{filename}";

            if (System.IO.File.Exists(saveDirectory))
            {
                string[] steps = System.IO.File.ReadAllText(saveDirectory).Split('&');

                foreach (string step in steps)
                {
                    ScheduleSteplistBox4.Items.Add(step);
                }

            }


        }

        /// <summary>
        /// Enter overwrites the selected step with the text box contents. If nothing is selected,
        /// index -1 throws, and the error is logged. Down appends the text as a new step.
        /// </summary>
        private void textBox10_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    string temp = this.scheduletextBox10.Text;

                    ScheduleSteplistBox4.Items[ScheduleSteplistBox4.SelectedIndex] = temp;

                }
                else if (e.KeyCode == Keys.Down)
                {
                    string temp = this.scheduletextBox10.Text;

                    // Selecting the new item fires ScheduleSteplistBox4_SelectedIndexChanged,
                    // which replaces the text box contents with the index. For example, with three
                    // items, Down adds a fourth and the box shows "3".
                    ScheduleSteplistBox4.Items.Add(temp);
                    //추가된 항목을 선택
                    ScheduleSteplistBox4.SelectedIndex = ScheduleSteplistBox4.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the selected index rather than the step text. When the selection is cleared it
        /// shows -1.
        /// </summary>
        private void ScheduleSteplistBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.ScheduleSteplistBox4.SelectedIndex;

            this.scheduletextBox10.Text = index.ToString();
        }


        /// <summary>
        /// Toggles the schedule panel and places it on the config tab. Unlike the other panel
        /// toggles, it does not bring the panel to the front.
        /// </summary>
        private void SchedulePanelbutton4_Click(object sender, EventArgs e)
        {
            schedulepanel1.Visible = !schedulepanel1.Visible;
            schedulepanel1.Top = 70;
            tabControl1.SelectTab(tabPage_config);
        }

        /// <summary>
        /// Items are expected as "name,number". The number is parsed with int.Parse and passed to
        /// clientcall, so an item without a comma or with a non-numeric second field throws from
        /// this handler.
        /// </summary>
        private void listBox3_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            string selectedclient = listBox3.SelectedItem as string;

            if (selectedclient != null)
            {
                string[] parts = selectedclient.Split(',');
                if (parts[0] != null)
                {
                    richTextBox1.AppendText(parts[0] + " : " + parts[1] + "\r\n");
                    clientcall(int.Parse(parts[1]));

                }
            }
        }


    }
}
