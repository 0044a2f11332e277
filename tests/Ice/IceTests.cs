using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mivatix.Ice;
using Xunit;

namespace Tests.Ice
{
    public class IceTests
    {
        [Fact]
        public void IceControllerReadsTheRemoteSupportStateOfTheService()
        {
            var handler = new IceService.IceHandler();
            TcpListener listener = ServeWithASession(handler);
            try
            {
                var icc = new IceController();
                Assert.True(icc.Connect());
                var watch = Stopwatch.StartNew();
                while (icc.State != eRemoteSupportState.SUPPORT_ACTIVE && watch.ElapsedMilliseconds < 5000)
                    Thread.Sleep(50);
                Assert.Equal(eRemoteSupportState.SUPPORT_ACTIVE, icc.State);
                Assert.Equal(handler.remoteSupportStatus().Session_id, icc.SessionId);
                Assert.Equal("-", icc.Viewers);
                icc.Disconnect();
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>The remote-support service stand-in on 127.0.0.1:9090, with a session requested.</summary>
        internal static TcpListener ServeWithASession(IceService.IceHandler handler)
        {
            handler.requestRemoteSupport(800, 480);
            var listener = new TcpListener(IPAddress.Loopback, 9090);
            listener.Start();
            new Thread(() => IceService.Program.Serve(listener, handler)) { IsBackground = true }.Start();
            return listener;
        }
    }
}
