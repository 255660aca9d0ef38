using System.Runtime.InteropServices;
using Xunit;

namespace KNmRlivaBD.Tests
{
    public class KNmRlivaTests
    {
        [Fact]
        public void CallBeforeSetAppserverComesBackAsComException()
        {
            KNmRliva client = new KNmRliva();
            object dataOut;
            Assert.Throws<COMException>(() => client.Generic(new object[] { "x" }, out dataOut));
        }
    }
}
