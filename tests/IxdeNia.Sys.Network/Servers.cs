/*
 * Provides two minimal loopback servers for the network tests. SmtpSink speaks just enough SMTP to
 * accept any mail, and HttpStub reads one HTTP request per connection and answers through a
 * handler. Each starts a TcpListener, records the bound port, and serves clients one after another
 * on a single background task. Everything received goes into a BlockingCollection, which a test
 * drains with Next; Next waits up to 20 seconds and returns null on timeout. Dispose stops the
 * listener, which ends the accept loop through an exception that is swallowed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Ox.Tests.Network
{
    /// <summary>
    /// Tiny SMTP server on 127.0.0.1 (free port) that accepts every command and keeps each mail.
    /// </summary>
    public sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// From and each Recipients entry keep the whole command line as sent, such as the full
        /// MAIL line. Data keeps the lines between DATA and the lone dot, each ending in a newline.
        /// </summary>
        public sealed class Mail
        {
            public string From;
            public List<string> Recipients = new List<string>();
            public string Data;
        }

        private readonly TcpListener listener;
        public readonly BlockingCollection<Mail> Mails = new BlockingCollection<Mail>();
        public int Port { get; }

        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads back the one actually bound.
        /// </summary>
        public SmtpSink(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(() =>
            {
                try
                {
                    // Connections are served one at a time on this task. Any exception, from Serve
                    // or from the stopped listener, leaves the loop, and the sink then serves no
                    // more clients.
                    while (true)
                        using (TcpClient client = listener.AcceptTcpClient())
                            Serve(client.GetStream());
                }
                catch (Exception) { }
            });
        }

        private void Serve(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 sink");
            var mail = new Mail();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // The command is chosen by its first four letters, upper-cased, so "mail from:"
                // and "MAIL FROM:" match. Shorter lines are compared whole.
                string command = line.Length > 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                if (command == "MAIL")
                    mail.From = line;
                else if (command == "RCPT")
                    mail.Recipients.Add(line);
                else if (command == "DATA")
                {
                    writer.WriteLine("354 go on");
                    var data = new StringBuilder();
                    // The line holding a single dot ends the message and is not kept.
                    while ((line = reader.ReadLine()) != null && line != ".")
                        data.AppendLine(line);
                    mail.Data = data.ToString();
                    Mails.Add(mail);
                    // A fresh Mail for each message lets one session send several mails.
                    mail = new Mail();
                }
                else if (command == "QUIT")
                {
                    // QUIT returns before the shared reply, so it gets only 221. After DATA, the
                    // shared 250 answers the end of the message.
                    writer.WriteLine("221 bye");
                    return;
                }
                // Every other command, known or not, is accepted with 250.
                writer.WriteLine("250 OK");
            }
        }

        public Mail Next()
        {
            Mail mail;
            // Waiting 20000 ms at most lets a test fail on an assert instead of blocking forever
            // when no mail comes.
            return Mails.TryTake(out mail, 20000) ? mail : null;
        }

        public void Dispose() => listener.Stop();
    }

    /// <summary>
    /// Tiny HTTP/1.1 server on 127.0.0.1 (free port): keeps each request and answers with the
    /// handler's status and UTF-8 text.
    /// </summary>
    public sealed class HttpStub : IDisposable
    {
        public sealed class Request
        {
            public string RequestLine;
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public byte[] Body;
        }

        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly BlockingCollection<Request> Requests = new BlockingCollection<Request>();
        public int Port { get; }
        public string Url => "http://127.0.0.1:" + Port + "/";

        public HttpStub(Func<Request, Tuple<int, string>> handler)
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient client = listener.AcceptTcpClient())
                            Serve(client.GetStream(), handler);
                }
                catch (Exception) { }
            });
        }

        private void Serve(Stream stream, Func<Request, Tuple<int, string>> handler)
        {
            var head = new List<byte>();
            // Bytes are read one at a time until the last four are CR LF CR LF, so nothing past
            // the head is consumed and the body can then be read by Content-Length. If the
            // connection closes first, the request is dropped unrecorded.
            while (head.Count < 4 || Encoding.ASCII.GetString(head.GetRange(head.Count - 4, 4).ToArray()) != "\r\n\r\n")
            {
                int b = stream.ReadByte();
                if (b < 0)
                    return;
                head.Add((byte)b);
            }
            // RemoveEmptyEntries drops the blank line that ends the head. The first line is the
            // request line, and each later line is a header split at its first colon, with names
            // compared without regard to case.
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var request = new Request { RequestLine = lines[0] };
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                request.Headers[lines[i].Substring(0, colon)] = lines[i].Substring(colon + 1).Trim();
            }
            string length;
            // Without a Content-Length header the body is an empty array.
            request.Body = new byte[request.Headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
            // Read may return fewer bytes than asked for, so the loop continues until the body is
            // full.
            for (int read = 0; read < request.Body.Length;)
                read += stream.Read(request.Body, read, request.Body.Length - read);
            // The request is queued before the handler runs, so a test can still see it if the
            // handler throws.
            Requests.Add(request);

            Tuple<int, string> answer = handler(request);
            byte[] body = Encoding.UTF8.GetBytes(answer.Item2);
            // The reply declares its length and Connection: close, and the using block in the
            // accept loop then closes the connection.
            byte[] status = Encoding.ASCII.GetBytes("HTTP/1.1 " + answer.Item1 + " Stub\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
                + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(status, 0, status.Length);
            stream.Write(body, 0, body.Length);
        }

        public Request Next()
        {
            Request request;
            return Requests.TryTake(out request, 20000) ? request : null;
        }

        public void Dispose() => listener.Stop();
    }
}
