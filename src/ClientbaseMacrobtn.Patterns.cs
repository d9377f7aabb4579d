/*
 * Builds colour-and-shape patterns from the client capture shown in pictureBox1 and stores them as
 * point lists in resourcespatterns or targetpatterns. The pattern builders copy pixels or a chosen
 * blob into patternpictureBox3, scaled so each source pixel becomes a multiple-by-multiple cell.
 * The save buttons and the test button read that preview back one cell at a time, keep the
 * coloured cells, and shift them against the top-most, left-most cell. Each stored pattern starts
 * with three key points, (R,G), (B,A) and (depth,0), followed by the shifted cells. Each saved
 * pattern is paired by order with an entry in TargetColorlistBox4, and deletion relies on that
 * pairing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace mousehelper7
{
    public partial class ClientbaseMacrobtn : Form
    {
        #region property
        /// <summary>
        /// Reads image columns from pictureBox1.Left up to pictureBox1.Left +
        /// pictureBoxmouserect.Left, and rows likewise with Top. Each pixel is shifted back by those
        /// margins and written as a multiple-by-multiple block.
        /// </summary>
        void targetpatternget()
        {
            // The source rectangle is measured from pictureBox1's position, so pictureBox1.Left
            // and Top are both the start of the read and the amount each pixel is shifted back by.
            int widthmargin = pictureBox1.Left, heightmargin = pictureBox1.Top;
            // These two calls run on originalclientcap before pictureBox1.Image is cloned, so the
            // clone is taken after whatever they do to the display.
            checkpattern(originalclientcap);
            checkpicturebox(originalclientcap);
            int targetx = 0;
            int.TryParse(targetxlabel16.Text, out targetx);
            int targety = 0;
            int.TryParse(targetylabel17.Text, out targety);
            if (colordepthcomboBox1.SelectedIndex < 0)
            {
                colordepthcomboBox1.SelectedIndex = 0;
            }
            string text = colordepthcomboBox1.SelectedItem.ToString();
            int r = 0;
            int.TryParse(labelcolorr.Text, out r);
            int g = 0;
            int.TryParse(labelcolorg.Text, out g);
            int b = 0;
            int.TryParse(labelcolorb.Text, out b);
            int a = 0;
            int.TryParse(labelcolora.Text, out a);

            int sx = widthmargin;
            int ex = pictureBoxmouserect.Left + widthmargin;

            int sy = heightmargin;
            int ey = pictureBoxmouserect.Top + heightmargin;

            int clipWidth = pictureBoxmouserect.Width;
            int clipHeight = pictureBoxmouserect.Height;
            int multiple = 7;
            int.TryParse(multipletextBox10.Text, out multiple);
            // The output is sized from pictureBoxmouserect's Width and Height, while the read
            // range is set by its Left and Top, so the two can differ.
            Bitmap croppedImage = new Bitmap(clipWidth * multiple, clipHeight * multiple);
            Color c = Color.FromArgb(a, r, g, b);
            int w = croppedImage.Width;
            int h = croppedImage.Height;
            // Pixels are read from a clone of the displayed image, and that clone is handed to
            // checkpicturebox once the preview is built.
            Bitmap displayclone = (Bitmap)pictureBox1.Image.Clone();
            for (int pictureoriginx = sx; pictureoriginx < ex; pictureoriginx++)
            {
                for (int pictureoriginy = sy; pictureoriginy < ey; pictureoriginy++)
                {
                    Color px = displayclone.GetPixel(pictureoriginx, pictureoriginy);
                    for (int mx = 0; mx < multiple; mx++)
                    {
                        for (int my = 0; my < multiple; my++)
                        {
                            // Example with multiple 7: the source column pictureBox1.Left + 2 maps
                            // to destination columns 14 through 20.
                            int newx = (pictureoriginx - widthmargin) * multiple + mx;
                            int newy = (pictureoriginy - heightmargin) * multiple + my;
                            // Blocks that fall past clipWidth * multiple or clipHeight * multiple
                            // are dropped, which happens when the rectangle's Left or Top is
                            // larger than its Width or Height.
                            if (newx >= 0 && newx < croppedImage.Width && newy >= 0 && newy < croppedImage.Height)
                            {
                                croppedImage.SetPixel(newx, newy, px);
                            }
                        }
                    }
                }
            }
            // The previous preview bitmap is disposed before it is replaced, so its GDI resources
            // are released.
            patternpictureBox3.Image?.Dispose();
            patternpictureBox3.Image = croppedImage;
            patternpictureBox3.Invalidate();
            checkpicturebox(displayclone);
        }
        void targetpatterngetold()
        {
            checkpattern(originalclientcap);
            checkpicturebox(originalclientcap);
            // Sorting by Y makes GetBlobs start from the top-most points, so blobs come out in the
            // order of their highest point.
            var allColoredPoints = privatecheckorangep.OrderBy(p => p.Y).ToList();
            Blobs = GetBlobs(allColoredPoints); // groupObjects
            int targetx = 0;
            int.TryParse(targetxlabel16.Text, out targetx);
            int targety = 0;
            int.TryParse(targetylabel17.Text, out targety);
            if (colordepthcomboBox1.SelectedIndex < 0)
            {
                colordepthcomboBox1.SelectedIndex = 0;
            }
            string text = colordepthcomboBox1.SelectedItem.ToString();
            int r = 0;
            int.TryParse(labelcolorr.Text, out r);
            int g = 0;
            int.TryParse(labelcolorg.Text, out g);
            int b = 0;
            int.TryParse(labelcolorb.Text, out b);
            int a = 0;
            int.TryParse(labelcolora.Text, out a);
            StringBuilder allpoints = new StringBuilder();
            int blobindex = -1;
            foreach (List<Point> item in Blobs)
            {
                // Only a blob that holds the exact target coordinates matches, and the first such
                // blob wins.
                if (item.Contains(new Point(targetx, targety)))
                {
                    blobindex = Blobs.IndexOf(item);
                    break;
                }
            }
            // blobindex stays -1 when no blob holds the exact target point. Nothing is drawn, but
            // the result string is still written with -1.
            if (blobindex != -1)
            {
                Bitmap displayclone = (Bitmap)pictureBox1.Image.Clone();
                foreach (Point point in Blobs[blobindex])
                {
                    // The matched blob is painted white on a copy of the display, and its points
                    // are collected for the log.
                    displayclone.SetPixel(point.X, point.Y, Color.White);
                    allpoints.Append(point.ToString());
                }

                List<Point> adjustedpattern = AdjustPoints(Blobs[blobindex], Blobs[blobindex].Min(p => p.X), Blobs[blobindex].Min(p => p.Y));

                int minX = adjustedpattern.Min(p => p.X);
                int maxX = adjustedpattern.Max(p => p.X);
                int minY = adjustedpattern.Min(p => p.Y);
                int maxY = adjustedpattern.Max(p => p.Y);

                // Width and height span the blob's bounding box, counted inclusively. For X values
                // from 3 to 5 the width is 3, which at multiple 10 gives a 30-pixel-wide preview.
                int width = maxX - minX + 1;
                int height = maxY - minY + 1;
                int multiple = 10;
                int.TryParse(multipletextBox10.Text, out multiple);
                Bitmap croppedImage = new Bitmap(width * multiple, height * multiple);
                Color c = Color.FromArgb(a, r, g, b);
                int w = croppedImage.Width;
                int h = croppedImage.Height;
                foreach (var point in adjustedpattern)
                {
                    for (int my = 0; my < multiple; my++)
                    {
                        for (int mx = 0; mx < multiple; mx++)
                        { 
                        int newx = point.X * multiple + mx;
                        int newy = point.Y * multiple + my;
                        if (newy >= 0 && newy < h && newx >= 0 && newx < w)
                        {
                            croppedImage.SetPixel(newx, newy, c);
                            // The last row and column of every cell are painted red to form a
                            // grid. From a multiple of 3 up, the cell's centre, which the save
                            // buttons sample, keeps colour c.
                            if (my == multiple-1 || mx == multiple-1)
                            {
                                croppedImage.SetPixel(newx, newy, Color.Red);
                            }
                        }
                        }
                    }
                }
                // A green frame is drawn over the outermost rows and columns after the cells. The
                // save buttons skip pure green when they sample.
                for (int i = 0; i < w; ++i)
                {
                    croppedImage.SetPixel(i, 0, Color.Green);
                    croppedImage.SetPixel(i, h - 1, Color.Green);
                }
                for (int i = 0; i < h; ++i)
                {
                    croppedImage.SetPixel(0, i, Color.Green);
                    croppedImage.SetPixel(w - 1, i, Color.Green);
                }
                patternpictureBox3.Image?.Dispose();
                patternpictureBox3.Image = croppedImage;
                patternpictureBox3.Invalidate();
                checkpicturebox(displayclone);
            }
            errorlog(allpoints.ToString());
            // The text is blobindex,r,g,b,a,depth. The save buttons append ",resource" or ",enemy"
            // to it to make the list entry.
            string result = $"{blobindex},{r},{g},{b},{a},{text}";
            targetconfirmtextBox10.Text = result;
        }
        /// <summary>
        /// Groups points into 4-connected blobs with a breadth-first flood fill. It returns an
        /// empty list for empty input, and logs to the console and returns null if an exception is
        /// thrown.
        /// </summary>
        static List<List<Point>> GetBlobs(List<Point> allColoredPoints)
        {
            try
            {
                List<List<Point>> blobs = new List<List<Point>>();
                HashSet<Point> visited = new HashSet<Point>();
                // The hash set gives constant-time neighbour lookups, in place of searching the
                // list for each neighbour.
                HashSet<Point> targetSet = new HashSet<Point>(allColoredPoints);
                // The offsets cover down, up, right and left only, so points that touch only at a
                // diagonal land in separate blobs.
                int[] dx = { 0, 0, 1, -1 }; 
                int[] dy = { 1, -1, 0, 0 };

                foreach (var startPoint in allColoredPoints)
                {
                    if (visited.Contains(startPoint)) continue;

                    List<Point> blobPoints = new List<Point>();
                    Queue<Point> queue = new Queue<Point>();
                    queue.Enqueue(startPoint);
                    // A point is marked as visited when it is queued, not when it is dequeued, so
                    // no point is queued twice. Duplicate input points therefore appear only once
                    // across all blobs.
                    visited.Add(startPoint);

                    while (queue.Count > 0)
                    {
                        var currentPoint = queue.Dequeue();
                        blobPoints.Add(currentPoint);

                        for (int i = 0; i < 4; i++)
                        {
                            int newX = currentPoint.X + dx[i];
                            int newY = currentPoint.Y + dy[i];
                            Point neighbor = new Point(newX, newY);
                            if (targetSet.Contains(neighbor) && !visited.Contains(neighbor))
                            {
                                visited.Add(neighbor);
                                queue.Enqueue(neighbor);
                            }
                        }
                    }
                    if (blobPoints.Count > 0)
                    {
                        blobs.Add(blobPoints);
                    }

                }

                return blobs;


            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
            return null;
        }
       

        #endregion property
        #region buttonclick

        private void resourcecolorbutton3_Click(object sender, EventArgs e)
        {
            try
            {
                // The red text marks a build in progress. It is set back to black only on success,
                // so a failed build leaves it red.
                resourcecolorbutton3.ForeColor = Color.Red;
                // The list entry is added with the pattern, so a failed build adds neither.
                string targetcolorname = targetconfirmtextBox10.Text + ",resource";
                int multiple = 10;
                int.TryParse(multipletextBox10.Text, out multiple);
                using var im = (Bitmap)patternpictureBox3.Image.Clone();
                // Integer division gives the number of whole cells, so trailing pixels that do not
                // fill a full cell are ignored.
                int gridWidth = im.Width / multiple;
                int gridHeight = im.Height / multiple;

                int imgw = im.Width;
                int imgh = im.Height;
                int halfmult = multiple / 2;
                List<Point> rePoints = new List<Point>();
                List<Point> keyPoints = new List<Point>();
                bool added = true;
                for (int y = 0; y < gridHeight; y++)
                {
                    for (int x = 0; x < gridWidth; x++)
                    {
                        // Each cell is read at its centre, clear of the green frame on the image's
                        // outer row and column.
                        int xp = x * multiple + halfmult;
                        // Example with multiple 10: cell (2,1) is sampled at pixel (25,15).
                        int yp = y * multiple + halfmult;
                        if (xp >= 0 && yp >= 0 && xp <= imgw && yp <= imgh)
                        {
                            Color px = im.GetPixel(xp, yp);
                            // A cell counts only if every channel is nonzero and the colour is not
                            // pure green. Empty or transparent cells, red grid lines and any
                            // colour with a zero channel are treated as empty.
                            if (px != Color.Green && px.A != 0 && px.R != 0 && px.G != 0 && px.B != 0)
                            {
                                // The rows are scanned top to bottom and left to right, so the
                                // first cell that counts is the top-most, left-most one, and the
                                // key colour is the anchor cell's colour.
                                if (added)
                                {
                                    // An unset depth defaults to index 1 here, not index 0 as in
                                    // the pattern builders. A non-numeric item leaves colordepth
                                    // at 0.
                                    if (colordepthcomboBox1.SelectedIndex == -1)
                                    {
                                        colordepthcomboBox1.SelectedIndex = 1;
                                    }
                                    int.TryParse(colordepthcomboBox1.Text, out var colordepth);
                                    keyPoints.Add(new Point(px.R, px.G)); 
                                    keyPoints.Add(new Point(px.B, px.A));
                                    keyPoints.Add(new Point(colordepth, 0));
                                    added = false;
                                }
                                rePoints.Add(new Point(x, y));
                            }
                        }
                    }

                }
                // An empty rePoints makes Min throw. The catch then logs the error, and no pattern
                // or list entry is added.
                int minY = rePoints.Min(p => p.Y);
                List<Point> minYPoints = rePoints.Where(p => p.Y == minY).ToList();

                int minXOfMinYPoints = minYPoints.Min(p => p.X);
                // Example: for cells (3,1), (1,1) and (2,2), the minimum Y is 1 and the anchor is
                // (1,1).
                Point desiredPoint = minYPoints.First(p => p.X == minXOfMinYPoints);
                List<Point> resourcePattern = new List<Point>();
                resourcePattern.AddRange(keyPoints);
                // The three key points come first, so the shape's cells start at index 3 of the
                // stored list.
                resourcePattern.AddRange(AdjustPoints(rePoints, desiredPoint.X, desiredPoint.Y));
                resourcespatterns.Add(resourcePattern);
                TargetColorlistBox4.Items.Add(targetcolorname);
                resourcecolorbutton3.ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
        }

        /// <summary>
        /// Works like the resource button, but it samples without a bounds check, logs the three
        /// key points, and stores the pattern in targetpatterns.
        /// </summary>
        private void enemycolorbutton4_Click(object sender, EventArgs e)
        {
            try
            {
                enemycolorbutton4.ForeColor = Color.Red;
                string targetcolorname = targetconfirmtextBox10.Text + ",enemy";
                int multiple = 10;
                int.TryParse(multipletextBox10.Text, out multiple);
                using var im = (Bitmap)patternpictureBox3.Image.Clone();
                int gridWidth = im.Width / multiple;
                int gridHeight = im.Height / multiple;
                List<Point> rePoints = new List<Point>();
                List<Point> keyPoints = new List<Point>();
                bool added = true;
                for (int y = 0; y < gridHeight; y++)
                {
                    for (int x = 0; x < gridWidth; x++)
                    {
                        // The cell is sampled at its centre, at multiple / 2 into the cell on each
                        // axis.
                        Color px = im.GetPixel(x * multiple + multiple / 2, y * multiple + multiple / 2);
                        if (px != Color.Green && px.A != 0 && px.R != 0 && px.G != 0 && px.B != 0)
                        {
                            if (added)
                            {
                                if (colordepthcomboBox1.SelectedIndex == -1)
                                {
                                    colordepthcomboBox1.SelectedIndex = 1;
                                }
                                int.TryParse(colordepthcomboBox1.Text, out var colordepth);
                                keyPoints.Add(new Point(px.R, px.G));
                                keyPoints.Add(new Point(px.B, px.A));
                                keyPoints.Add(new Point(colordepth, 0));
                                added = false;
                            }
                            rePoints.Add(new Point(x, y));
                        }
                    }

                }
                int minY = rePoints.Min(p => p.Y);
                List<Point> minYPoints = rePoints.Where(p => p.Y == minY).ToList();

                int minXOfMinYPoints = minYPoints.Min(p => p.X);
                Point desiredPoint = minYPoints.First(p => p.X == minXOfMinYPoints);
                List<Point> enemyPatternPoints = new List<Point>();
                enemyPatternPoints.AddRange(keyPoints);
                enemyPatternPoints.AddRange(AdjustPoints(rePoints, desiredPoint.X, desiredPoint.Y));
                errorlog($" {keyPoints[0].X},{keyPoints[0].Y} \r\n");
                errorlog($" {keyPoints[1].X},{keyPoints[1].Y} \r\n");
                errorlog($" {keyPoints[2].X},{keyPoints[2].Y} \r\n");
                // Both the pattern and the list entry are added only after every earlier step has
                // succeeded, so the two stay paired by position.
                targetpatterns.Add(enemyPatternPoints);
                TargetColorlistBox4.Items.Add(targetcolorname);
                enemycolorbutton4.ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                errorlog(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the list entry and its pattern: the Nth entry of a type stands for the Nth
        /// pattern of that type, as in the preview.
        /// </summary>
        private void deletecolorbutton2_Click(object sender, EventArgs e)
        {
            if (TargetColorlistBox4.SelectedIndex < 0)
            {
                return;
            }
            string patternType = TargetColorlistBox4.SelectedItem.ToString().Split(',').Last().Trim();
            // Example: for the entries "a,enemy", "b,resource" and "c,enemy" with index 2
            // selected, one earlier entry is of type enemy, so targetpatterns[1] is removed.
            int typeIndex = TargetColorlistBox4.Items.Cast<string>().Take(TargetColorlistBox4.SelectedIndex).Count(item => item.Split(',').Last().Trim() == patternType);
            // The count check keeps RemoveAt within range. The list entry is removed even when no
            // pattern sits at that index.
            if (patternType == "enemy" && targetpatterns.Count > typeIndex)
            {
                targetpatterns.RemoveAt(typeIndex);
            }
            else if (patternType == "resource" && resourcespatterns.Count > typeIndex)
            {
                resourcespatterns.RemoveAt(typeIndex);
            }
            TargetColorlistBox4.Items.RemoveAt(TargetColorlistBox4.SelectedIndex);
        }

        private void ClearPatternbutton2_Click(object sender, EventArgs e)
        {
            // The two pattern lists and the list box are cleared together, so the positional
            // pairing between them stays intact.
            resourcespatterns.Clear();
            targetpatterns.Clear();
            TargetColorlistBox4.Items.Clear();
        }

        private async void testpatternbutton2_Click(object sender, EventArgs e)
        {
            try
            {
                testpatternbutton2.ForeColor = Color.Red;
                // A click while a run is under way only clears testbool and the red text and then
                // returns. The run that is still going resets them again when it ends.
                if (testbool)
                {
                    testpatternbutton2.ForeColor = Color.Black;
                    testbool = false;
                    return;
                }
                testpatternaxistextBox10.Text = "on processing...";
                testbool = true;
                int multiple = 10;
                int.TryParse(multipletextBox10.Text, out multiple);
                using var im = (Bitmap)patternpictureBox3.Image.Clone();
                // Here the grid size uses Width + 1, and each cell is sampled one pixel in from
                // its top-left corner instead of at its centre. With multiple 10, cell (2,3) is
                // read at (21,31).
                int gridWidth = (im.Width + 1) / multiple;
                int gridHeight = (im.Height + 1) / multiple;
                List<Point> rePoints = new List<Point>();
                StringBuilder sb = new StringBuilder();
                // In this loop y counts columns and x counts rows, so Point(y, x) keeps the column
                // as X, matching the save buttons.
                for (int y = 0; y < gridWidth; y++)
                {
                    for (int x = 0; x < gridHeight; x++)
                    {
                        var px = im.GetPixel(y * multiple+1, x * multiple+1);
                        if (px.A != 0 && px.R != 0 && px.G != 0 && px.B != 0 && px != Color.Green)
                        {
                            rePoints.Add(new Point(y, x));
                            sb.Append($"({y},{x}),");
                        }
                    }
                }
                errorlog(sb.ToString() + " " + rePoints.Count + "\r\n");
                var minY = rePoints.Min(p => p.Y);
                var minYPoints = rePoints.Where(p => p.Y == minY).ToList();
                var minXOfMinYPoints = minYPoints.Min(p => p.X);
                var desiredPoint = minYPoints.First(p => p.X == minXOfMinYPoints);
                // The columns are scanned outer-first here, so the first coloured cell found is
                // the left-most one. The key colour is therefore read again from the anchor cell.
                var anchorcolor = im.GetPixel(desiredPoint.X * multiple+1, desiredPoint.Y * multiple+1);
                errorlog($"=======================\r\n {desiredPoint.X},{desiredPoint.Y} {anchorcolor.R},{anchorcolor.G},{anchorcolor.B},{anchorcolor.A} \r\n=================\r\n");
                List<Point> adjustedpattern = new List<Point>();
                if (colordepthcomboBox1.SelectedIndex < 0)
                {
                    // An unset depth falls back to index 1, as in the save buttons, so the test
                    // pattern uses the same key points they would store.
                    colordepthcomboBox1.SelectedIndex = 1;
                }
                int.TryParse(colordepthcomboBox1.SelectedItem.ToString(), out var colordepth);
                adjustedpattern.Add(new Point(anchorcolor.R, anchorcolor.G));
                adjustedpattern.Add(new Point(anchorcolor.B, anchorcolor.A));
                adjustedpattern.Add(new Point(colordepth, 0));
                adjustedpattern.AddRange(AdjustPoints(rePoints, desiredPoint.X, desiredPoint.Y));

                StringBuilder sb2 = new StringBuilder();
                foreach (var item in adjustedpattern)
                {
                    sb2.Append($"({item.X},{item.Y}),");
                }
                errorlog(" adjustedpattern " + sb2.ToString() + "\r\n");


                if (listBox3.Items.Count <= 0)
                {
                    getclientlist();
                }
                int step = 0;
                int mousespeed = 0;
                int clicktime = 1;
                int loopinterval = 0;
                // The text boxes are read on the UI thread. A non-numeric value makes int.Parse
                // throw, and the outer catch logs it.
                Invoke((Action)(() =>
                {
                    step = int.Parse(movesteptxt.Text);
                    mousespeed = int.Parse(mousespeedtxt.Text);
                    clicktime = int.Parse(clicktimestxt.Text);
                    loopinterval = int.Parse(loopintervaltxt.Text);
                }));
                if (listBox3.SelectedIndex < 0)
                {
                    listBox3.SelectedIndex = 0;
                }
                // listBox3 items are read as "name,pid", and parts[1] must parse as an integer.
                string[] parts = listBox3.SelectedItem.ToString().Split(',');
                // With no client list, getclientlist runs first. The first entry is selected when
                // none is chosen.
                int clientpid = int.Parse(parts[1]);
                
                Bitmap cap = await CaptureClient(clientpid);
                // A clone of the capture is kept in originalclientcap, which the pattern builders
                // pass to checkpattern and checkpicturebox.
                originalclientcap = (Bitmap)cap.Clone();
                checkpicturebox(cap);

                // The direction flag flips on each run, so consecutive tests pass alternating
                // values to detectelite.
                direction = !direction;
                Point mousepoint = detectelite(cap, adjustedpattern, direction);
                // A detection is reported only when both coordinates are nonzero, so a point on
                // row 0 or column 0 is shown as a failure.
                if (mousepoint.X != 0 && mousepoint.Y != 0)
                {
                    testpatternaxistextBox10.Text = $"detected {mousepoint},{clientpid}";
                }
                else
                {
                    testpatternaxistextBox10.Text = $"fail detected";
                }
                errorlog($"{parts[0]},{clientpid} \r\n");
            }
            catch (Exception ex)
            {
                errorlog("client auto hunt system working : " + ex.ToString());
            }
            // These two lines run after both a finished run and a caught exception, so the button
            // is always ready for the next click.
            testbool = false;
            testpatternbutton2.ForeColor = Color.Black;
        }
        #endregion buttonclick
    }
}
