// Stand-in for the alert relay server that Form1 connects to (Form1.server / port), which can't be
// had here. It also plays the HTTP proxy that the settings can name, and the vendor's site that
// serves snpro_version_info.txt. It listens on 127.0.0.1 only.
//
//   mono RelayServer.exe <port> <notice text> <version> [<proxy user> <proxy password>]
//
// Relay: lines end in "\n". "99" is answered with "99", "81" with "81:<notice text>", every other
// line is printed; each line read from standard input (a telegram) is pushed to every client.
// Proxy: a "CONNECT host:port" preamble is answered "HTTP/1.0 200" and the connection goes on as a
// relay client, or 407 when a user and password were given and the Basic credentials don't match.
// A proxied "GET http://.../snpro_version_info.txt" gets "snproVersion=<version>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RelayServer
{
    public class Relay
    {
        private readonly TcpListener listener;
        private readonly string notice;
        private readonly string version;
        private readonly string credentials;
        private readonly List<StreamWriter> clients = new List<StreamWriter>();

        /// <summary>Where the relay tells what it sees.</summary>
        public TextWriter Output = Console.Out;

        public Relay(int port, string notice, string version, string user = null, string password = null)
        {
            this.notice = notice;
            this.version = version;
            if (user != null)
            {
                credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            // A restarted relay takes its port back at once.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public static void Main(string[] args)
        {
            if (args.Length != 3 && args.Length != 5)
            {
                Console.Error.WriteLine("usage: RelayServer <port> <notice text> <version> [<proxy user> <proxy password>]");
                Environment.Exit(2);
            }
            Relay relay = new Relay(int.Parse(args[0]), args[1], args[2], args.Length == 5 ? args[3] : null, args.Length == 5 ? args[4] : null);
            relay.Start();
            Console.WriteLine("listening on 127.0.0.1:" + relay.Port);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine("pushed to " + relay.Push(line) + " client(s): " + line);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (SocketException)
                    {
                        return;
                    }
                    Thread serve = new Thread(() => Serve(client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (StreamWriter client in clients)
                {
                    client.BaseStream.Close();
                }
                clients.Clear();
            }
        }

        /// <summary>Sends a telegram line to every client; returns how many got it.</summary>
        public int Push(string line)
        {
            int sent = 0;
            lock (clients)
            {
                foreach (StreamWriter client in clients.ToArray())
                {
                    try
                    {
                        client.Write(line + "\n");
                        sent++;
                    }
                    catch (IOException)
                    {
                        clients.Remove(client);
                    }
                }
            }
            return sent;
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
                try
                {
                    string line = reader.ReadLine();
                    if (line != null && (line.StartsWith("CONNECT ") || line.StartsWith("GET ")))
                    {
                        if (!Authorized(reader))
                        {
                            Output.WriteLine("proxy: 407 for " + line);
                            writer.Write("HTTP/1.0 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"relay\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            return;
                        }
                        if (line.StartsWith("GET "))
                        {
                            ServeVersion(line, writer);
                            return;
                        }
                        Output.WriteLine("proxy: " + line);
                        writer.Write("HTTP/1.0 200 Connection established\r\n\r\n");
                        line = reader.ReadLine();
                    }
                    Output.WriteLine("client connected");
                    lock (clients)
                    {
                        clients.Add(writer);
                    }
                    for (; line != null; line = reader.ReadLine())
                    {
                        line = line.Trim();
                        if (line.Length == 0)
                        {
                            continue;
                        }
                        Output.WriteLine("received: " + line);
                        if (line == "99")
                        {
                            lock (clients)
                            {
                                writer.Write("99\n");
                            }
                        }
                        else if (line == "81")
                        {
                            lock (clients)
                            {
                                writer.Write("81:" + notice + "\n");
                            }
                        }
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                lock (clients)
                {
                    clients.Remove(writer);
                }
                Output.WriteLine("client disconnected");
            }
        }

        /// <summary>Reads the request headers; true when no credentials are required or they match.</summary>
        private bool Authorized(StreamReader reader)
        {
            bool ok = credentials == null;
            string header;
            while (!string.IsNullOrEmpty(header = reader.ReadLine()))
            {
                if (header.StartsWith("Proxy-Authorization:", StringComparison.OrdinalIgnoreCase)
                    && header.Substring(20).Trim() == "Basic " + credentials)
                {
                    ok = true;
                }
            }
            return ok;
        }

        private void ServeVersion(string requestLine, StreamWriter writer)
        {
            string[] parts = requestLine.Split(' ');
            if (parts.Length < 2 || !parts[1].EndsWith("/snpro_version_info.txt"))
            {
                Output.WriteLine("proxy: 404 for " + requestLine);
                writer.Write("HTTP/1.0 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                return;
            }
            Output.WriteLine("proxy: version file for " + requestLine);
            byte[] body = Encoding.UTF8.GetBytes("snproVersion=" + version + "\r\n");
            writer.Write("HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            writer.Flush();
            writer.BaseStream.Write(body, 0, body.Length);
        }
    }
}
