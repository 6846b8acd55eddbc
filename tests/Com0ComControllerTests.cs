/*
 * Checks Com0ComController against the setupc in StandIns.Dir, whose port pairs are kept in
 * pairs.txt there. The tests cover name cleaning and pair indexes, reading a list too long for a
 * pipe buffer without hanging, and how setupc failures reach the caller.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace ComManager.Tests
{
    public class Com0ComControllerTests
    {
        public Com0ComControllerTests()
        {
            // xUnit builds one instance per test, so every test starts from cleared state.
            StandIns.Clear();
        }

        [Fact]
        public void InstallCleansTheNameAndReturnsThePairIndex()
        {
            Assert.Equal(0, Com0ComController.Install("COM40"));
            // Index 1 is the next free pair, and the space and comma are expected to be dropped,
            // giving COM41.
            Assert.Equal(1, Com0ComController.Install("COM 41,"));
            Assert.Contains("COM41", Com0ComController.GetBusyNames());
            Assert.Contains("CNCA1 PortName=COM41", Com0ComController.GetList());
        }

        [Fact]
        public async Task ListLongerThanThePipeBufferIsRead()
        {
            string pairsFile = Path.Combine(StandIns.Dir, "pairs.txt");
            // With 1000 pairs, each writing two lines, the list output comes to about 70 KB, so a
            // controller that waited for setupc to exit before reading would hang.
            File.WriteAllLines(pairsFile, Enumerable.Range(0, 1000).Select(i => i + " COM" + (i + 100)));
            try
            {
                Task<string> list = Task.Run(() => Com0ComController.GetList());
                // WhenAny returns whichever task finishes first, so a hang fails the test after 30
                // seconds instead of blocking the run.
                Assert.Same(list, await Task.WhenAny(list, Task.Delay(30000)));
                Assert.Contains("CNCA999 PortName=COM1099", await list);
            }
            finally
            {
                File.Delete(pairsFile);
            }
        }

        [Fact]
        public void SetupcFailureIsExecFailedAndNoBusyNames()
        {
            // Pair 7 does not exist after the clear, so setupc exits with 1, which is expected to
            // surface as Com0ComExecFailed.
            Assert.Throws<Com0ComExecFailed>(() => Com0ComController.Remove(7));

            FieldInfo installDir = typeof(Com0ComController).GetField("installDir", BindingFlags.NonPublic | BindingFlags.Static);
            // A folder with no setupc makes starting the program fail. The field is static, so
            // finally puts it back to keep the change out of later tests.
            installDir.SetValue(null, "/nonexistent");
            try
            {
                Assert.Null(Com0ComController.GetBusyNames());
            }
            finally
            {
                installDir.SetValue(null, null);
            }
        }
    }
}
