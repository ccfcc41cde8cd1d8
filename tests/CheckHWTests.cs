/*
 * Checks that CheckHW.FindHW reports the receiver type from USB devices laid out as vendor and
 * product ID files in a temporary directory. Each case builds the tree, passes its path through
 * PPCHKHW_USB_DEVICES, asserts the result, then deletes the tree.
 */
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace RemoteGoCheckHWTool.Tests
{
    public class CheckHWTests
    {
        // Environment.SetEnvironmentVariable does not reach native code on Linux.
        [DllImport("libc.so.6")]
        private static extern int setenv(string name, string value, int overwrite);

        private static string LayOutDevices(params string[] vidPids)
        {
            var dir = Directory.CreateTempSubdirectory("usb").FullName;
            for (int i = 0; i < vidPids.Length; i++)
            {
                // Each entry is "vendor:product", so ids[0] is the vendor and ids[1] the product;
                // an entry without a colon throws on ids[1].
                var ids = vidPids[i].Split(':');
                var device = Directory.CreateDirectory(Path.Combine(dir, "1-" + i)).FullName;
                File.WriteAllText(Path.Combine(device, "idVendor"), ids[0] + "\n");
                File.WriteAllText(Path.Combine(device, "idProduct"), ids[1] + "\n");
            }
            return dir;
        }

        [Theory]
        [InlineData(CheckHW.HWType.NoFind, "046d:c52b")]
        [InlineData(CheckHW.HWType.A5H, "046d:c52b", "256c:5101")]
        [InlineData(CheckHW.HWType.PF8611, "256c:5101", "2179:006c")]
        public void FindHW_ReportsThePluggedInReceiver_PF8611First(CheckHW.HWType expected, params string[] vidPids)
        {
            var dir = LayOutDevices(vidPids);
            // An overwrite value of 1 replaces the path left by an earlier case in the same
            // process.
            setenv("PPCHKHW_USB_DEVICES", dir, 1);

            Assert.Equal(expected, CheckHW.FindHW());
            Directory.Delete(dir, true);
        }
    }
}
