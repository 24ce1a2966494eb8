using System.Windows.Forms;
using AxObteRel;
using Xunit;

namespace AxInterop.ObteRel.Tests {

    public class AxK3DVSAXTests {

        [Fact]
        public void CallBeforeTheControlIsAttachedIsRefused() {
            AxK3DVSAX control = new AxK3DVSAX();
            AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.OpenModel("model.obj"));
            Assert.Equal("Invoke:OpenModel", e.ToString());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.GetSelectionId(0));
        }
    }
}
