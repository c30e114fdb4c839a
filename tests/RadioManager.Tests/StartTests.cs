/*
 * Checks the program's state right after start: the model list begins with RV-M7 and includes
 * RV-M8T, the connection list ends with the two TCP entries, and Timer1 is already running.
 */
using System.Linq;
using Xunit;

namespace RadioManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramStartsWithModelAndConnectionLists()
        {
            var models = ProgramHost.Ui(() => ProgramHost.Manager.ModelNumBox.Items.Cast<object>().Select(o => o.ToString()).ToArray());
            var ports = ProgramHost.Ui(() => ProgramHost.Manager.ComPortList.Items.Cast<object>().Select(o => o.ToString()).ToArray());
            Assert.Equal("RV-M7", models[0]);
            Assert.Contains("RV-M8T", models);
            Assert.Equal(new[] { "TCP Client", "TCP Server" }, ports.Skip(ports.Length - 2));
            Assert.True(ProgramHost.Ui(() => ProgramHost.Manager.Timer1.Enabled));
        }
    }
}
