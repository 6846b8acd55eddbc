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
            int index = Com0ComController.Install("COM 41,");
            Assert.Contains("COM41", Com0ComController.GetBusyNames());
            Assert.Contains(string.Format("CNCA{0} PortName=COM41", index), Com0ComController.GetList());
            Com0ComController.Remove(index);
        }
    }
}
