// Stand-in for a CAN bus reached through a socketcand gateway (the server MivatixSocketCan talks to on
// 127.0.0.1:29536). It speaks the socketcand text protocol as that back end uses it: it greets "< hi >", answers
// "< ok >" to "< open canN >", "< rawmode >" and the other commands, and relays each "< send ID DLC b0 ... >" of a
// client to every other client as "< frame ID sec.usec HEX >" (raw mode), like frames on one shared bus.
// Start: mono CanBus.exe [port] [-ecu [address]] [-implement <application type> [address]] (-ecu also starts the stand-in
// ECU of StandInEcu.cs as the tractor steering unit, -implement as the implement steering unit with that
// IbsStuApplicationType, e.g. DISKSTEERING; addresses in hex)
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CanBus
{
    public class VirtualCanBus
    {
        readonly TcpListener listener;
        readonly List<Socket> clients = new List<Socket>();

        public VirtualCanBus(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
                foreach (Socket client in clients.ToArray())
                    client.Close();
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    Socket client = listener.AcceptSocket();
                    client.NoDelay = true;
                    lock (clients)
                        clients.Add(client);
                    Write(client, "< hi >");
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { } // Stop came before the loop's first accept
        }

        void Serve(Socket client)
        {
            byte[] buffer = new byte[1024];
            string pending = "";
            try
            {
                int n, start, end;
                while ((n = client.Receive(buffer)) > 0)
                {
                    pending += Encoding.ASCII.GetString(buffer, 0, n);
                    while ((start = pending.IndexOf('<')) >= 0 && (end = pending.IndexOf('>', start)) >= 0)
                    {
                        Command(client, pending.Substring(start + 1, end - start - 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                        pending = pending.Substring(end + 1);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            lock (clients)
                clients.Remove(client);
            client.Close();
        }

        void Command(Socket client, string[] words)
        {
            if (words.Length == 0 || words[0] != "send")
            {
                Write(client, "< ok >");
                return;
            }
            try
            {
                // The ID is passed on as written: socketcand writes 8 hex digits for an extended ID, 3 for a standard one.
                TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
                StringBuilder frame = new StringBuilder("< frame ").Append(words[1]);
                frame.AppendFormat(" {0}.{1:D6} ", (long)t.TotalSeconds, t.Ticks / 10 % 1000000);
                int dlc = int.Parse(words[2]);
                for (int i = 0; i < dlc; i++)
                    frame.Append(Convert.ToByte(words[3 + i], 16).ToString("X2"));
                frame.Append(" >");
                lock (clients)
                    foreach (Socket other in clients)
                        if (other != client)
                            Write(other, frame.ToString());
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException)
            {
                Write(client, "< error could not parse send >");
            }
        }

        static void Write(Socket socket, string text)
        {
            try
            {
                lock (socket)
                    socket.Send(Encoding.ASCII.GetBytes(text));
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        static void Main(string[] args)
        {
            int ecu = Array.IndexOf(args, "-ecu");
            int implement = Array.IndexOf(args, "-implement");
            VirtualCanBus bus = new VirtualCanBus(args.Length > 0 && !args[0].StartsWith("-") ? int.Parse(args[0]) : 29536);
            bus.Start();
            Console.WriteLine("CAN bus stand-in (socketcand protocol) listening on 127.0.0.1:" + bus.Port);
            if (ecu >= 0)
            {
                byte address = ecu + 1 < args.Length && !args[ecu + 1].StartsWith("-") ? Convert.ToByte(args[ecu + 1], 16) : (byte)0x13;
                StandInEcu.Start(address);
                Console.WriteLine("Stand-in steering unit ECU joined the bus at address 0x" + address.ToString("X2"));
            }
            if (implement >= 0)
            {
                Mivatix.Common.IbsStuApplicationType application = (Mivatix.Common.IbsStuApplicationType)Enum.Parse(typeof(Mivatix.Common.IbsStuApplicationType), args[implement + 1]);
                byte address = implement + 2 < args.Length && !args[implement + 2].StartsWith("-") ? Convert.ToByte(args[implement + 2], 16) : (byte)0x14;
                StandInEcu.Start(address, StandInEcu.ImplementSteeringUnit, application);
                Console.WriteLine("Stand-in implement steering unit ECU (" + application + ") joined the bus at address 0x" + address.ToString("X2"));
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
