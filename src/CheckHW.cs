/*
 * Detects a connected device through the native CITHPVC export, which is passed an nVid/nPid pair.
 * FindHW probes two pairs in turn and maps the first match to an HWType. App and MainWindow use
 * that HWType's number as the process exit code. Any exception, such as an unloadable DLL, yields
 * NoFind.
 */
using System;

using System.Runtime.InteropServices;


namespace RemoteGoCheckHWTool
{
    public static class CheckHW
    {
        public enum HWType
        {
            NoFind = 0, 
            PF8611 = 1, 
            A5H = 2
        }

        [DllImport(@"ppchkhw.dll", EntryPoint = "CITHPVC", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern bool CheckIfTheHWConnected(
            int nVid, 
            int nPid);
        public static HWType FindHW()
        {
            try
            {
                // PF8611 is probed first, so it wins if both pairs report connected.
                if (CheckHW.CheckIfTheHWConnected(0x2179, 0x006C))
                {
                    return HWType.PF8611;
                }
                if (CheckHW.CheckIfTheHWConnected(0x256C, 0x5101))
                {
                    return HWType.A5H;
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex);
            }
            return HWType.NoFind;
        }
    }
}
