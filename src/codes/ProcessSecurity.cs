using System.Runtime.InteropServices;

namespace mousehelper7.codes
{
    public static class ProcessSecurity
    {
        const int ProcessSignaturePolicy = 8;
        const uint MicrosoftSignedOnly = 0x1;
        const uint PROCESS_DEP_ENABLE = 0x1;

        [StructLayout(LayoutKind.Sequential)]
        struct PROCESS_MITIGATION_BINARY_SIGNATURE_POLICY
        {
            public uint Flags;
        }

        // Declared as "kernel32", without ".dll": Windows adds it, and Mono then does not send the
        // call to its own runtime.
        [DllImport("kernel32", SetLastError = true)]
        static extern bool SetProcessMitigationPolicy(int policy, ref PROCESS_MITIGATION_BINARY_SIGNATURE_POLICY buffer, int length);

        [DllImport("kernel32", SetLastError = true)]
        static extern bool SetProcessDEPPolicy(uint flags);

        /// <summary>
        /// Admits only Microsoft-signed DLLs into this process from now on.
        /// </summary>
        public static bool EnableDLLInjectionProtection()
        {
            var policy = new PROCESS_MITIGATION_BINARY_SIGNATURE_POLICY { Flags = MicrosoftSignedOnly };
            return SetProcessMitigationPolicy(ProcessSignaturePolicy, ref policy, Marshal.SizeOf(policy));
        }

        public static bool EnableDEP()
        {
            return SetProcessDEPPolicy(PROCESS_DEP_ENABLE);
        }
    }
}
