using System;
using System.Linq;
using RadioStandIn;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>The radio session from the program's start, against the radio stand-in on a free loopback port.</summary>
    public class SessionTests : IDisposable
    {
        private readonly RadioServer radio = new RadioServer("RV-M7");

        public SessionTests()
        {
            radio.Start();
        }

        public void Dispose()
        {
            try { ProgramHost.Disconnect(); } finally { radio.Dispose(); }
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            ProgramHost.Connect(radio.Port);
            Assert.Equal("Disconnect", ProgramHost.Ui(() => ProgramHost.Manager.OnLineButton.Text));
            Assert.Equal("Radio: Operational, not command mode.", ProgramHost.Ui(() => ProgramHost.Manager.RadioStatus.Text));
            ProgramHost.Disconnect();
            Assert.Equal("Connect", ProgramHost.Ui(() => ProgramHost.Manager.OnLineButton.Text));
            Assert.Equal("Radio: Off-Line", ProgramHost.Ui(() => ProgramHost.Manager.RadioStatus.Text));
        }

        [Fact]
        public void DiscoverShowsSerialAndVersion()
        {
            ProgramHost.Connect(radio.Port);
            ProgramHost.Discover();
            Assert.Equal("100123", ProgramHost.Ui(() => ProgramHost.Manager.SerialBox.Text));
            Assert.Equal("D45", ProgramHost.Ui(() => ProgramHost.Manager.VersionBox.Text));
            Assert.Equal("Radio: Connected and Online", ProgramHost.Ui(() => ProgramHost.Manager.RadioStatus.Text));
            ProgramHost.Disconnect();
            Assert.Contains("EXIT", radio.CommandLog);
        }
    }
}
