using System.Reflection;
using Xunit;

namespace ComManager.Tests
{
    public class Com0ComControllerTests
    {
        public Com0ComControllerTests()
        {
            StandIns.Clear();
        }

        [Fact]
        public void InstallCleansTheNameAndReturnsThePairIndex()
        {
            Assert.Equal(0, Com0ComController.Install("COM40"));
            Assert.Equal(1, Com0ComController.Install("COM 41,"));
            Assert.Contains("COM41", Com0ComController.GetBusyNames());
            Assert.Contains("CNCA1 PortName=COM41", Com0ComController.GetList());
        }

        [Fact]
        public void SetupcFailureIsExecFailedAndNoBusyNames()
        {
            Assert.Throws<Com0ComExecFailed>(() => Com0ComController.Remove(7));

            FieldInfo installDir = typeof(Com0ComController).GetField("installDir", BindingFlags.NonPublic | BindingFlags.Static);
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
