using Xunit;

namespace assistant_tool_v2.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsUnconnectedWithVersionInTitle()
        {
            var form = Ui.Form;
            Assert.Equal("アシスタントツールVer.1.0.0", Ui.Run(() => form.Text));
            Assert.Equal("未接続", Ui.Run(() => form.connectionStatusLabel.Text));
            Assert.Equal(AppMode.UnConnected, MainForm.CarentAppMode);
        }
    }
}
