// Stands in for the internet image services of ObroRix's INFO web page (the static map service and the rain-radar
// images), which can't be had here. It is an HTTP proxy on 127.0.0.1: the program reaches it through the standard
// http_proxy setting, so the addresses in the code stay as they are. An image request for an http:// address (a
// "size=WxH" parameter, an image file name, or a path naming an image or a static map) gets a blank PNG of that size
// (160x120 where the request names none), light grey so that it is seen; anything else, https tunnels (CONNECT) included, gets 404. Every request
// is logged with its zoom and map type.
// Start: mono MapServer.exe [port] (default 29582); then http_proxy=http://127.0.0.1:29582 for the program.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace MapServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 29582;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Map server stand-in on 127.0.0.1:{0}", port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }   // the headers
                string[] parts = requestLine.Split(' ');
                string method = parts[0], url = parts.Length > 1 ? parts[1] : "";
                Size? size = method == "GET" && url.StartsWith("http://") ? ImageSize(url) : null;
                Console.WriteLine("{0} {1} zoom={2} maptype={3} -> {4}", method, url, Parameter(url, "zoom"),
                    Parameter(url, "maptype"), size.HasValue ? size.Value.Width + "x" + size.Value.Height + " PNG" : "404");
                byte[] body = size.HasValue ? BlankPng(size.Value) : Encoding.ASCII.GetBytes("Not found");
                string head = string.Format("HTTP/1.0 {0}\r\nContent-Type: {1}\r\nConnection: close\r\n\r\n",
                    size.HasValue ? "200 OK" : "404 Not Found", size.HasValue ? "image/png" : "text/plain");
                // No Content-Length: the body ends where the connection closes, so Mono's WebClient gives the connection
                // back although the program never closes the stream it reads the image from.
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        /// <summary>The size of the image the url asks for, or null when it asks for no image.</summary>
        static Size? ImageSize(string url)
        {
            Match size = Regex.Match(Parameter(url, "size") ?? "", @"^(\d+)x(\d+)$");
            if (size.Success)
                return new Size(int.Parse(size.Groups[1].Value), int.Parse(size.Groups[2].Value));
            string path = new Uri(url).AbsolutePath.ToLowerInvariant();
            if (Regex.IsMatch(path, @"\.(png|gif|jpe?g|bmp)$") || path.Contains("image") || path.Contains("staticmap"))
                return new Size(160, 120);
            return null;
        }

        static string Parameter(string url, string name)
        {
            Match m = Regex.Match(url, @"[?&]" + name + "=([^&]*)");
            return m.Success ? m.Groups[1].Value : null;
        }

        static byte[] BlankPng(Size size)
        {
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            using (MemoryStream png = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.LightGray);
                bitmap.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
