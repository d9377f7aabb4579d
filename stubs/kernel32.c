/*
 * Stand-in for the two kernel32.dll calls of mousehelper7.codes.ProcessSecurity on Linux:
 * SetProcessMitigationPolicy and SetProcessDEPPolicy. Each answers success and prints itself on
 * stderr. Build: cc -shared -fPIC -o libkernel32.so kernel32.c (found through LD_LIBRARY_PATH).
 */
#include <stdio.h>

int SetProcessMitigationPolicy(int policy, const unsigned *buffer, int length)
{
    fprintf(stderr, "kernel32: SetProcessMitigationPolicy(%d, flags 0x%x, %d)\n", policy, *buffer, length);
    return 1;
}

int SetProcessDEPPolicy(unsigned flags)
{
    fprintf(stderr, "kernel32: SetProcessDEPPolicy(0x%x)\n", flags);
    return 1;
}
