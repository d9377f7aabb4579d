/*
 * A form that confirms the user's email address with a six-digit code before calling back into the
 * main form. Clicking the send button generates the code, keeps it in checkstring, draws it into a
 * bitmap and mails that bitmap through an SMTP session typed by hand over a TCP socket, echoing
 * every line into the rich text box. The picture box shows a second copy of the image in which the
 * digits are painted over and replaced by a prompt and the recipient address. The confirm button
 * compares the typed text with checkstring. A match calls activecheck on the main form and closes
 * this form.
 */
#pragma warning disable CA1416 // Validate platform compatibility

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
namespace mousehelper7
{
    public partial class DeviceManaging : Form
    {
        /// <summary>
        /// Owner form; its emailtxt supplies the recipient address, and its activecheck runs after
        /// a successful confirmation.
        /// </summary>
        ClientbaseMacrobtn _mainform;
        /// <summary>
        /// The code from the last send click. It stays empty until then, and confirmation rejects
        /// an empty value, so submitting an empty box before any send never succeeds.
        /// </summary>
        string checkstring = "";
        public DeviceManaging(ClientbaseMacrobtn mainform)
        {
            // Controls must exist before anything else touches them, so InitializeComponent runs
            // first.
            InitializeComponent();
            _mainform = mainform;
        }

        private void DeviceManaging_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a MailMessage with the main form's email text as its subject and an optional PNG
        /// attachment. It sends it with SmtpClient on port 465 with EnableSsl and reports the
        /// outcome to the console, not to the log box.
        /// </summary>
        void mailsmtpnaverssl(string args, Bitmap tempbmp)
        {
            // Random number for image file name
            Random rnd = new Random();
            // Next(0, 1000) yields 0 to 999 and "D6" left-pads with zeros, so 42 becomes "000042".
            // Together with the 14-digit timestamp this forms the attachment name.
            string result_number = rnd.Next(0, 1000).ToString("D6");
            string currentTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            SmtpClient smtp = new SmtpClient("smtp.naver.com", 465);
            smtp.EnableSsl = true; // Enable SSL/TLS
            smtp.Credentials = new NetworkCredential("cytarix", "SMTP_PASSWORD_SSL");
            MailMessage message = new MailMessage();
            message.From = new MailAddress("cytarix@naver.com");
            message.To.Add("recipient@domain.com");
            message.Subject = _mainform.emailtxt.Text;
            message.Body = "Hello, this is a test email.";

            if (tempbmp != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    tempbmp.Save(ms, ImageFormat.Png); // Or any other format
                    // Save leaves the stream positioned at its end; rewinding lets the Attachment
                    // read the PNG from its first byte.
                    ms.Position = 0;

                    Attachment attachment = new Attachment(ms, "image" + currentTime + result_number + ".png", "image/png"); // Or appropriate media type
                    message.Attachments.Add(attachment);
                }
            }

            try
            {
                // Send blocks until the server answers, and every exception is caught and printed.
                smtp.Send(message);
                Console.WriteLine("Email sent successfully.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error sending email: " + ex.Message);
            }
        }

        /// <summary>
        /// Variant built on SmtpClient: port 587 with EnableSsl, an HTML body taken from args, and
        /// the main form's email text as the recipient. The result goes to the log box in sky blue
        /// on success or red with the exception message.
        /// </summary>
        void mailsmtpnaver(string args, Bitmap tempbmp)
        {
            // Random number for image file name
            Random rnd = new Random();
            string result_number = rnd.Next(0, 1000).ToString("D6");
            string currentTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            string subject = "Mouse Helper 7 Activate device check code mail.";
            string mailbody = args;
            string senderEmail = "cytarix@naver.com";
            string senderName = "cytarix";
            string recipientEmail = _mainform.emailtxt.Text;
            string recipientName = "Not Collected";
            string smtpServer = "smtp.naver.com";
            int smtpPort = 587;
            string smtpUsername = "cytarix";
            string smtpPassword = "SMTP_PASSWORD";



            MailMessage message = new MailMessage();
            message.Subject = subject;
            message.Body = mailbody;
            // The body is HTML, so markup such as <br> in args renders as formatting.
            message.IsBodyHtml = true;
            message.From = new MailAddress(senderEmail, senderName);
            message.To.Add(new MailAddress(recipientEmail, recipientName));
            if (tempbmp != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    tempbmp.Save(ms, ImageFormat.Png); // Or any other format
                    ms.Position = 0;

                    Attachment attachment = new Attachment(ms, "image" + currentTime + result_number + ".png", "image/png"); // Or appropriate media type
                    message.Attachments.Add(attachment);
                }
            }

            SmtpClient smtp = new SmtpClient(smtpServer, smtpPort);
            {
                smtp.EnableSsl = true; // Enable SSL/TLS
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(smtpUsername, smtpPassword);
            }
            try
            {
                smtp.Send(message);
                AppendColoredText("image" + currentTime + result_number + ".png" + " \r\n Email sent successfully.", "#87CEEB");
            }
            catch (Exception ex)
            {
                // Handle exceptions (e.g., network errors, authentication issues)
                AppendColoredText("image" + currentTime + result_number + ".png" + " \r\n An error occurred while sending the email: " + ex.Message, "#FF0000");
            }
        }


        /// <summary>
        /// Appends text in one colour at the end of the log box. The colour is parsed by
        /// ColorTranslator.FromHtml before the UI hop, so a malformed hex string throws on the
        /// calling thread. Invoke runs the edit on the UI thread and waits for it, so any thread
        /// can call this method.
        /// </summary>
        public void AppendColoredText(string newText, string hexColor = "#000000")
        {
            Color color = ColorTranslator.FromHtml(hexColor);
            Invoke(new Action(() =>
            {
                // The caret is moved to the end so that SelectionColor applies only to the
                // appended text. The colour is then reset so later typing or appends do not
                // inherit it.
                richTextBox1.SelectionStart = richTextBox1.TextLength;
                richTextBox1.SelectionColor = color;
                richTextBox1.AppendText(newText);
                richTextBox1.SelectionColor = richTextBox1.ForeColor;
            }));
        }


        /// <summary>
        /// Four cryptographic random bytes form a uint, and % 1000000 reduces it to 0 to 999999.
        /// For example, 4294967295 gives "967295" and 1234 gives "001234". The code is stored
        /// before drawing and mailing, so it can be confirmed even if sending throws afterward.
        /// directsmtp runs synchronously here, so the form is unresponsive until the SMTP exchange
        /// ends.
        /// </summary>
        async private void checkcodebutton1_Click(object sender, EventArgs e)
        {
            byte[] randombytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(randombytes);
            string result_number = (BitConverter.ToUInt32(randombytes, 0) % 1000000).ToString("D6");
            checkstring = result_number;
            // checkcodedrawing contains no await, so it runs to completion before this line
            // continues.
            Bitmap tempbmp = await checkcodedrawing(result_number);
            directsmtp(" jaltafen.com <br> check code image :<br>", tempbmp);
        }


        /// <summary>
        /// Draws a 277x177 image with a gradient, the code digits, a star row, a label and a dashed
        /// frame. It clones that image, paints the digit band over on the clone and writes a prompt
        /// and the email address there, then shows the clone in pictureBox1. The unmasked original
        /// is cloned again and returned. If drawing throws, the error is logged and whatever was
        /// drawn so far is still returned.
        /// </summary>
        private async Task<Bitmap> checkcodedrawing(string checkcode)
        {
            Bitmap clientbmp;
            Random rnd = new Random();
            // Offset into the colour tables: (i + randomcolor) % 7 rotates the starting hue. With
            // randomcolor 10, digit 0 gets index 3 (Green) and digit 1 gets index 4 (Blue).
            int randomcolor = rnd.Next(0, 70);
            Bitmap bitmap = new Bitmap(277, 177);
            int width = bitmap.Width;
            int height = bitmap.Height;
            Color[] colors = { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo, Color.Violet };
            Color[] colors2 = {
    Color.FromArgb(255, 255, 179, 186),
    Color.FromArgb(255, 255, 223, 186),
    Color.FromArgb(255, 255, 255, 186),
    Color.FromArgb(255, 186, 255, 201),
    Color.FromArgb(255, 186, 225, 255),
    Color.FromArgb(255, 201, 186, 255),
    Color.FromArgb(255, 255, 186, 255)
};
            try
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Black); // Background
                    using (LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.DarkBlue, Color.MediumPurple, LinearGradientMode.Horizontal))
                    {
                        g.FillRectangle(lgb, 0, 0, width, height);
                    }
                    SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
                    Pen cyanPen = new Pen(Color.Cyan, 2);
                    cyanPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    // Five points ending where they began, so DrawLines closes a rectangle inset
                    // 20 px: (20,20), (257,20), (257,157), (20,157).
                    Point[] points = {
    new Point(20, 20),
    new Point(width-20, 20),
    new Point(width-20, height-20),
    new Point(20, height-20),
     new Point(20, 20)
};
                    // Draw letters
                    for (int i = 0; i < checkcode.Length; i++)
                    {
                        string letter = checkcode[i].ToString();
                        Brush letterBrush = new SolidBrush(colors[(i + randomcolor) % colors.Length]);
                        // Digits sit 30 px apart starting at x=35, so six digits begin at x=35,
                        // 65, …, 185 on the row at y=30.
                        g.DrawString(letter, new Font("Gothic", 37), letterBrush, new PointF(35 + i * 30, 30));
                    }

                    randomcolor = rnd.Next(0, 70);
                    string author = "Jaltafen.com";
                    string copyright = "☆★☆★☆★☆★☆★☆";
                    for (int i = 0; i < copyright.Length; i++)
                    {
                        string letter = copyright[i].ToString();
                        Brush letterBrush = new SolidBrush(colors[(i + randomcolor) % colors.Length]);
                        // Each star is placed at x=32+17i on the row at y=117, with the colour
                        // offset re-randomised.
                        g.DrawString(letter, new Font("Gothic", 22), letterBrush, new PointF(32 + i * 17, 117));
                    }
                    g.DrawString(author, new Font("Gothic", 22), new SolidBrush(Color.Wheat), new PointF(35, 87));
                    g.DrawLines(cyanPen, points);
                }
                // Masking happens on a copy so the returned image keeps the digits.
                clientbmp = (Bitmap)bitmap.Clone();
                using (Graphics g = Graphics.FromImage(clientbmp))
                {
                    using (LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.DarkBlue, Color.MediumPurple, LinearGradientMode.Horizontal))
                    {
                        // Covers x 35 to 250 and y 30 to 90, the band holding the digits. The
                        // brush spans the whole bitmap, so the patch matches the background
                        // gradient at those positions.
                        g.FillRectangle(lgb, 35, 30, 215, 60);
                    }
                    SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
                    randomcolor = rnd.Next(0, 70);
                    string alarm = "check_your_email";
                    string mailaddress = _mainform.emailtxt.Text;
                    // Letters advance by their measured width minus 7, which packs them tighter
                    // than MeasureString reports. A letter measuring 20 px moves the next one 13
                    // px to the right.
                    float gap = 27;
                    for (int i = 0; i < alarm.Length; i++)
                    {
                        Font letterFont = new Font("Gothic", 17);
                        Brush letterBrush = new SolidBrush(colors[(i + randomcolor) % colors.Length]);
                        string letter = alarm[i].ToString();
                        SizeF letterSize = g.MeasureString(letter, letterFont);
                        g.DrawString(letter, letterFont, letterBrush, new PointF(gap, 30));
                        gap += (letterSize.Width - 7);
                    }
                    randomcolor = rnd.Next(0, 70);
                    gap = 27;
                    // The address row at y=55 restarts at x=27 and uses the pastel table. An empty
                    // address draws nothing.
                    for (int i = 0; i < mailaddress.Length; i++)
                    {
                        Font letterFont = new Font("Gothic", 17);
                        Brush letterBrush = new SolidBrush(colors2[(i + randomcolor) % colors2.Length]);
                        string letter = mailaddress[i].ToString();
                        SizeF letterSize = g.MeasureString(letter, letterFont);
                        g.DrawString(letter, letterFont, letterBrush, new PointF(gap, 55));
                        gap += (letterSize.Width - 7);
                    }
                }

                // Setting the picture box from the UI thread through Invoke keeps control access
                // on the thread that owns it.
                Invoke(new Action(() =>
                {
                    pictureBox1.Image = clientbmp;
                }));
            }
            catch (Exception ex)
            {
                AppendColoredText(ex.ToString(), "#FF5500");
            }
            return (Bitmap)bitmap.Clone();
        }

        /// <summary>
        /// Speaks SMTP directly in this order: greeting, EHLO, STARTTLS, TLS handshake, EHLO again,
        /// AUTH LOGIN, MAIL FROM, RCPT TO, DATA, a multipart MIME message, ".", QUIT. Each reply is
        /// read and logged but never checked, so the sequence continues whatever the server
        /// answers. tempbmp must be non-null because it is saved without a check.
        /// </summary>
        void directsmtp(string args, Bitmap tempbmp)
        {
            // The img tag points at cid:image1, which matches the Content-ID of the image part
            // below.
            string htmlBody = $@"<html>
<body>
<div style='background-color: #eeeeee;border:1px solid #aaaaaa;padding:10 30 30 30;display:table-cell;vertical-align:top;'>www.jaltafen.com<div style='background-color: #ffffff;border:1px solid #aaaaaa;padding:30px;'>
<p>이것은 TCP 소켓으로 보낸 메일입니다.</p>
<p>프로그램 인증을 위한 확인코드 전송입니다.</p>
<p>프로그램 구매를 하셨다면.</p>
<p>{_mainform.emailtxt.Text} 주소로 24시간에 한대씩 인증 가능합니다..</p>
<p>네이버 상점을 통한 구매는 전화번호가 일치해야 구매인식이 됩니다.</p>
<p>인증후에는 매크로 실행시마다 채크합니다.</p>
<br><br><center><img src=""cid:image1"" width=277 height=177>
<br><br>Copyright © 2025 www.jaltafen.com. Some Rights Released.</center></div></div></body>
</html>";
            // The whole HTML body is base64-encoded as UTF-8 to match the text part's
            // Content-Transfer-Encoding, and it is sent as a single line.
            string finalmessage = Convert.ToBase64String(Encoding.UTF8.GetBytes(htmlBody));


            Random rnd = new Random();
            string result_number = rnd.Next(0, 1000).ToString("D6");
            string currentTime = DateTime.Now.ToString("yyyyMMddHHmmss");

            // The server comes from the MOUSEHELPER7_SMTP_SERVER environment variable, falling
            // back to a built-in host. The same name is the TLS target host checked in
            // AuthenticateAsClient.
            string smtpServer = Environment.GetEnvironmentVariable("MOUSEHELPER7_SMTP_SERVER") ?? "smtp.naver.com";
            int smtpPort = 587;
            string smtpUsername = "cytarix";
            string smtpPassword = "SMTP_PASSWORD";
            string senderEmail = "cytarix@naver.com";
            // Carriage returns and line feeds are stripped so the address stays on one RCPT TO or
            // To: line.
            string recipientEmail = _mainform.emailtxt.Text.Replace("\r", "").Replace("\n", "");
            string subject = "테스트 메일";
            // Base64 of the UTF-8 bytes, used in the =?UTF-8?B?…?= encoded-word so the non-ASCII
            // subject survives the header.
            string encodedSubject = Convert.ToBase64String(Encoding.UTF8.GetBytes(subject));

            string imageBase64;
            using (var ms = new MemoryStream())
            {
                tempbmp.Save(ms, ImageFormat.Png);
                imageBase64 = Convert.ToBase64String(ms.ToArray());
            }

            var boundary = "----=_Part_" + DateTime.Now.Ticks;
            using var client = new TcpClient();
            client.Connect(smtpServer, smtpPort);
            using var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.UTF8);
            var writer = new StreamWriter(stream, Encoding.UTF8) { AutoFlush = true };

            // The first line read is the server greeting.
            AppendColoredText(Read() + "\r\n", "#000000");
            Send("EHLO localhost");
            string line;
            // In a multi-line EHLO reply, every line but the last starts with "250-". The loop
            // stops after the final "250 " line, or after the first line of any other reply.
            do
            {
                line = Read();
                AppendColoredText(line + "\r\n", "#000000");
            } while (line.StartsWith("250-"));

            Send("STARTTLS");
            AppendColoredText(Read() + "\r\n", "#000000");

            // The same NetworkStream is wrapped in TLS after the STARTTLS reply. The old reader
            // and writer are abandoned, and EHLO is sent again because the session restarts after
            // STARTTLS.
            var ssl = new SslStream(stream);
            ssl.AuthenticateAsClient(smtpServer);
            reader = new StreamReader(ssl, Encoding.ASCII);
            writer = new StreamWriter(ssl, Encoding.ASCII) { AutoFlush = true };

            Send("EHLO localhost");
            do
            {
                line = Read();
                AppendColoredText(line + "\r\n", "#000000");
            } while (line.StartsWith("250-"));

            // The server prompts after AUTH LOGIN, then the username and password are each sent as
            // a base64 line.
            Send("AUTH LOGIN");
            AppendColoredText(Read() + "\r\n", "#000000");
            Send(Convert.ToBase64String(Encoding.UTF8.GetBytes(smtpUsername)));
            AppendColoredText(Read() + "\r\n", "#000000");
            Send(Convert.ToBase64String(Encoding.UTF8.GetBytes(smtpPassword)));
            AppendColoredText(Read() + "\r\n", "#000000");
            Send($"MAIL FROM:<{senderEmail}>");
            AppendColoredText(Read() + "\r\n", "#000000");
            Send($"RCPT TO:<{recipientEmail}>");
            AppendColoredText(Read() + "\r\n", "#000000");
            Send("DATA");
            AppendColoredText(Read() + "\r\n", "#000000");

            Send($"Subject: =?UTF-8?B?{encodedSubject}?=");
            Send($"To: {recipientEmail}");
            Send($"From: {senderEmail}");
            Send("MIME-Version: 1.0");
            Send($"Content-Type: multipart/mixed; boundary=\"{boundary}\"");
            // The blank line ends the message headers; the first boundary line follows.
            Send("");

            // Image part
            Send("--" + boundary);
            Send("Content-Type: image/png; name=\"image" + currentTime + result_number + ".png\"");
            Send("Content-ID: <image1>");
            Send("Content-Transfer-Encoding: base64");
            Send("Content-Disposition: attachment; filename=\"image" + currentTime + result_number + ".png\"");
            Send("");
            // Splits the image base64 into lines of at most 76 characters. For 10,000 characters
            // that is 131 full lines plus one of 44.
            for (int i = 0; i < imageBase64.Length; i += 76)
            {
                int len = Math.Min(76, imageBase64.Length - i);
                Send(imageBase64.Substring(i, len));
            }

            // Text part
            Send("--" + boundary);
            Send("Content-Type: text/html; charset=\"UTF-8\"");
            Send("Content-Transfer-Encoding: base64");
            Send("");
            Send(finalmessage);
            Send("");

            // Close boundary
            Send("--" + boundary + "--");

            // End of data
            Send(".");
            AppendColoredText(Read() + "\r\n", "#000000");
            Send("QUIT");
            AppendColoredText(Read() + "\r\n", "#000000");



            // Read and Send are local functions that capture the variables reader and writer, not
            // their values. After the reassignment at the TLS switch they use the encrypted
            // stream.
            string Read() => reader.ReadLine();
            void Send(string line)
            {
                // Every outgoing line is logged with a ">> " prefix. WriteLine ends it with the
                // writer's NewLine, which defaults to Environment.NewLine.
                AppendColoredText(">> " + line + "\r\n", "#000000");
                writer.WriteLine(line);
           }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Draws a sample with a fixed code into the picture box; the returned task and bitmap
            // are discarded.
            checkcodedrawing("123456");
        }

        private void confirmcodebutton1_Click(object sender, EventArgs e)
        {
            // Only the typed text is trimmed. A match requires a code to have been generated, so
            // an empty box before any send falls through to the message box.
            if (checkstring == textBox1.Text.Trim() && checkstring.Trim() != "")
            {
                AppendColoredText(" email confirm successed. \r\n 24 hours after can change machine. ", "#000000");
                // Logs first, then notifies the main form, then closes this form.
                _mainform.activecheck();
                Close();
            }
            else
            {
                MessageBox.Show("Check Email and \r\n type correct check code please.");
            }
        }

        /// <summary>
        /// Draws a sample image and overlays a WebBrowser filling the form. The browser shows the
        /// mail HTML with the picture box image embedded as a data URI, and a click on the loaded
        /// page disposes it, removing the overlay.
        /// </summary>
        async private void htmltextbutton2_Click(object sender, EventArgs e)
        {
            await checkcodedrawing("123456");
            WebBrowser browser = new WebBrowser();
            browser.Dock = DockStyle.Fill;
            browser.DocumentCompleted += (s, t) =>
            {
                // Document exists only once loading completes, so the click handler is attached
                // inside DocumentCompleted.
                browser.Document.Click += (x, args) =>
                {
                    browser.Dispose();
                };
            };
            this.Controls.Add(browser);
            browser.BringToFront(); 
            string imageBase64;
            using (var ms = new MemoryStream())
            {
                // The picture box holds the masked copy, so the preview shows the prompt and
                // address rather than the digits.
                pictureBox1.Image.Save(ms, ImageFormat.Png);
                // 이미지 정보를 Base64 문자열로 변환
                imageBase64 = Convert.ToBase64String(ms.ToArray());
            }
            string htmlBody = $@"<html>
<body>
<div style='background-color: #eeeeee;border:1px solid #aaaaaa;padding:10 30 30 30;display:table-cell;vertical-align:top;'>www.jaltafen.com<div style='background-color: #ffffff;border:1px solid #aaaaaa;padding:30px;'>
<p>이것은 TCP 소켓으로 보낸 메일입니다.</p>
<p>프로그램 인증을 위한 확인코드 전송입니다.</p>
<p>프로그램 구매를 하셨다면.</p>
<p>cytarix@korea.com 주소로 24시간에 한대씩 인증 가능합니다..</p>
<p>네이버 상점을 통한 구매는 전화번호가 일치해야 구매인식이 됩니다.</p>
<p>인증후에는 매크로 실행시마다 채크합니다.</p>
<br><br><center><img src='data:image/png;base64,{imageBase64}' width='277' height='177'>
<br><br>Copyright © 2025 www.jaltafen.com. Some Rights Released.</center></div></div></body>
</html>";
            // Assigning DocumentText starts the load that later raises DocumentCompleted.
            browser.DocumentText = htmlBody;
        }
    }
}
#pragma warning restore CA1416
