using Xunit;
using Zenrolor.Controls.Base;
using Zenrolor.Controls.Default;

namespace Zenrolor.Controls.Default.Tests
{
    public class LabelTests
    {
        [Fact]
        public void MCLabel_shows_TextValue_through_Format()
        {
            MCLabel label = new MCLabel();
            label.Format = "{0:0.00}";
            label.TextValue = "3.14159";
            Assert.Equal("3.14", ((IBaseControl)label).MCValue);
        }
    }
}
