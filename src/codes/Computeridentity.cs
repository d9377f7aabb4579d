using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace mousehelper7.codes
{
    public class Computeridentity
    {
        /// <summary>
        /// A SHA-256 hash of the machine name, user, OS and network adapters' addresses.
        /// </summary>
        public string getidentity()
        {
            IEnumerable<string> adapters = NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).OrderBy(a => a);
            string machine = $"{Environment.MachineName}|{Environment.UserName}|{Environment.OSVersion}|{string.Join(",", adapters)}";
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(machine))).Replace("-", "");
            }
        }
    }
}
