using System.Windows.Forms;
using Xunit;

namespace Valnotix.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void FormCreates()
        {
            using (var f = new Form()) { f.Show(); Assert.True(f.IsHandleCreated); }
        }
    }
}
