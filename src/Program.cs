using System.Diagnostics;

namespace mousehelper7
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ClientbaseMacrobtn());
        }

        /// <summary>
        /// Puts the full path of every module loaded in this process on the clipboard, one a line.
        /// Mono gives every module the runtime's own path as FileName, so there the module's name
        /// stands in for a path that does not end with it.
        /// </summary>
        public static void Run()
        {
            IEnumerable<string> modules = Process.GetCurrentProcess().Modules.Cast<ProcessModule>()
                .Select(m => m.FileName.EndsWith(m.ModuleName) ? m.FileName : m.ModuleName).Distinct();
            Clipboard.SetText(string.Join("\r\n", modules));
        }
    }
}
