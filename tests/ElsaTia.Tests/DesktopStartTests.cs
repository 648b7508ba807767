using System;
using System.Collections.Generic;
using System.Threading;
using RENVETIX.ElsaTia.SingleAppInstance;
using Xunit;

namespace ElsaTia.Tests
{
    /// <summary>
    /// The desktop program's start (048 Program.Main), followed without its WPF parts.
    /// </summary>
    public class DesktopStartTests
    {
        [Fact]
        public void SingleInstanceRefusesASecondInstanceAndHandsItsArgumentsOn()
        {
            var name = "ElsaTiaTests_" + Guid.NewGuid().ToString("N");
            IReadOnlyList<string> received = null;
            using var signalled = new ManualResetEventSlim();

            var first = SingleInstance.InitializeAsFirstInstance(name, new[] { "-first" }, args =>
            {
                received = args;
                signalled.Set();
            });
            try
            {
                Assert.True(first);

                var second = SingleInstance.InitializeAsFirstInstance(name, new[] { "-open", "project.atlproj24" }, _ => { });

                Assert.False(second);
                Assert.True(signalled.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "-open", "project.atlproj24" }, received);
            }
            finally
            {
                SingleInstance.Cleanup();
            }

            // Once the first instance has given it up, a new start is first again.
            Assert.True(SingleInstance.InitializeAsFirstInstance(name, Array.Empty<string>(), _ => { }));
            SingleInstance.Cleanup();
        }
    }
}
