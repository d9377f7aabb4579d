using System.Net.Http;
using System.Reflection;

namespace mousehelper7.codes
{
    /// <summary>
    /// Talks to the maker's server: the current ad, the latest version and the licence check.
    /// </summary>
    public class Upgrader
    {
        const string server = "http://www.shop-vendor.example/index.php";
        static readonly HttpClient client = new HttpClient();
        readonly ClientbaseMacrobtn form;

        // Kept encoded as the server sends it: '?' as '-', '/' as '~' and '_' as '%'.
        public string adlink = "";
        public string currentFilePath = Application.ExecutablePath;

        public Upgrader(ClientbaseMacrobtn form)
        {
            this.form = form;
        }

        /// <summary>
        /// The server answers two lines: the ad image's address and the encoded link.
        /// </summary>
        public async Task adwebload()
        {
            try
            {
                string[] answer = (await client.GetStringAsync(server + "?ct=ad")).Split('\n');
                byte[] image = await client.GetByteArrayAsync(answer[0].Trim());
                form.adpictureBox1.Image = Image.FromStream(new MemoryStream(image));
                adlink = answer[1].Trim();
            }
            catch (Exception ex)
            {
                form.errorlog(" ad load error : " + ex.Message + "\r\n");
            }
        }

        public async Task versioncheck(string company, string program, string extra)
        {
            try
            {
                string query = $"?ct=version&company={Uri.EscapeDataString(company)}&program={Uri.EscapeDataString(program)}&extra={Uri.EscapeDataString(extra)}";
                string latest = (await client.GetStringAsync(server + query)).Trim();
                Version current = Assembly.GetExecutingAssembly().GetName().Version;
                if (Version.TryParse(latest, out Version newest) && newest > current)
                {
                    form.errorlog($" new version {newest} is ready, this is {current} \r\n");
                }
                else
                {
                    form.errorlog($" this version {current} is the latest ({latest}) \r\n");
                }
            }
            catch (Exception ex)
            {
                form.errorlog(" version check error : " + ex.Message + "\r\n");
            }
        }

        /// <summary>
        /// The licence check. The server answers the paid days on its first line; 0 is not
        /// activated.
        /// </summary>
        public async Task activecheck(string company, string program, string mode)
        {
            try
            {
                string query = $"?ct=active&company={Uri.EscapeDataString(company)}&program={Uri.EscapeDataString(program)}" +
                    $"&email={Uri.EscapeDataString(form.emailtxt.Text)}&cell={Uri.EscapeDataString(form.cellltextBox11.Text)}" +
                    $"&realip={Uri.EscapeDataString(form.realipaddrtxt.Text)}&identity={new Computeridentity().getidentity()}&mode={Uri.EscapeDataString(mode)}";
                string answer = (await client.GetStringAsync(server + query)).Trim();
                int.TryParse(answer.Split('\n')[0].Trim(), out int paidday);
                form.activetimelabel25.Text = paidday.ToString();
                form.errorlog($" active check : {paidday} paid days, {answer} \r\n");
            }
            catch (Exception ex)
            {
                form.errorlog(" active check error : " + ex.Message + "\r\n");
            }
        }
    }
}
