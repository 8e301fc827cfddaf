/*
 * Checks the startup state: the window title and the initial status and mode, and that a second
 * start is refused while the single-instance mutex is held.
 */
using System.Reflection;
using System.Threading;
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsUnconnectedWithVersionInTitle()
        {
            // Ui.Form also waits for the 端末選択 dialog that MainForm_Shown opens by itself.
            var form = Ui.Form;
            Assert.Equal("アシスタントツールVer.1.0.0", Ui.Run(() => form.Text));
            Assert.Equal("未接続", Ui.StatusAtStart);
            Assert.Equal(AppMode.UnConnected, Ui.ModeAtStart);
        }

        [Fact]
        public void SecondStartIsRefused()
        {
            Assert.NotNull(Ui.Form);
            // The test takes the named mutex itself, so the reflected Main finds it already owned.
            using (var first = new Mutex(true, "IxviraAssistant", out bool created))
            {
                Assert.True(created);
                // Main is private and static, so it is invoked by reflection on an STA thread, as
                // WinForms requires.
                var second = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                second.SetApartmentState(ApartmentState.STA);
                second.Start();
                Assert.Equal("アシスタントツール: 多重起動はできません。", Ui.MessageBox());
                Assert.True(second.Join(10000));
                first.ReleaseMutex();
            }
        }
    }
}
