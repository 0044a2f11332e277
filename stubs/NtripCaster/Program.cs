// Stands in for an NTRIP caster (NTRIP 1.0), the correction data server that Mivatix.Gps.NTRIP connects to.
// It answers "GET /<mount>" with Basic authorization by "ICY 200 OK" and then sends the correction bytes it was given
// once a second; it prints the GGA lines the client sends. A wrong mount or password gets "401 Unauthorized".
// Start: mono NtripCaster.exe [port] [mount] [user:password] [corrections file]
//        (2101, MOUNT, user:pass and a few RTCM-like bytes when none are given); the client's settings point at
//        Address 127.0.0.1, that port, Stream = mount and those credentials.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NtripCaster
{
    public class Caster
    {
        private readonly string mount;
        private readonly string credentials;
        private readonly byte[] corrections;

        /// <summary>The GGA lines the clients sent.</summary>
        public readonly List<string> Gga = new List<string>();

        public Caster(string mount, string user, string password, byte[] corrections)
        {
            this.mount = mount;
            this.credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password));
            this.corrections = corrections;
        }

        /// <summary>Serves clients until the listener is stopped.</summary>
        public void Serve(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Talk(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
        }

        private void Talk(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                string request = reader.ReadLine() ?? "";
                bool authorized = false;
                for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                    authorized |= line == "Authorization: Basic " + credentials;
                Console.WriteLine(request);

                if (!request.StartsWith("GET /" + mount + " ") || !authorized)
                {
                    Write(stream, Encoding.ASCII.GetBytes("HTTP/1.0 401 Unauthorized\r\n\r\n"));
                    return;
                }
                Write(stream, Encoding.ASCII.GetBytes("ICY 200 OK\r\n"));
                new Thread(() =>
                {
                    for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        Console.WriteLine(line);
                        if (line.StartsWith("$GPGGA")) lock (Gga) Gga.Add(line);
                    }
                }) { IsBackground = true }.Start();
                while (Write(stream, corrections))
                    Thread.Sleep(1000);
            }
        }

        private static bool Write(NetworkStream stream, byte[] data)
        {
            try { stream.Write(data, 0, data.Length); return true; }
            catch (IOException) { return false; }
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2101;
            string mount = args.Length > 1 ? args[1] : "MOUNT";
            string[] user = (args.Length > 2 ? args[2] : "user:pass").Split(new[] { ':' }, 2);
            byte[] data = args.Length > 3 ? File.ReadAllBytes(args[3]) : new byte[] { 0xD3, 0x00, 0x02, 0x3E, 0xD0, 0x00, 0x00, 0x00 };
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("NTRIP caster on 127.0.0.1:{0}/{1}", port, mount);
            new Caster(mount, user[0], user[1], data).Serve(listener);
        }
    }
}
