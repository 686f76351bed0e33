using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// An HTTP server on 127.0.0.1 that also serves as the process's HTTP proxy, so requests for the
/// code's CDN addresses reach it; it answers each request with the body or status set for its path.
/// </summary>
public sealed class HttpStub : IDisposable
{
    readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
    readonly IWebProxy m_OldProxy = HttpClient.DefaultProxy;
    public readonly Dictionary<string, string> Bodies = new Dictionary<string, string>();
    public readonly List<string> Requests = new List<string>();

    public HttpStub()
    {
        m_Listener.Start();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)m_Listener.LocalEndpoint).Port);
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                using (TcpClient client = m_Listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    string target = reader.ReadLine().Split(' ')[1];
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    lock (Requests)
                        Requests.Add(target);
                    string path = new Uri(target).AbsolutePath, body;
                    bool found = Bodies.TryGetValue(path, out body);
                    byte[] content = Encoding.UTF8.GetBytes(found ? body : "missing");
                    string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
                    stream.Write(Encoding.ASCII.GetBytes(head));
                    stream.Write(content);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    public void Dispose()
    {
        HttpClient.DefaultProxy = m_OldProxy;
        m_Listener.Stop();
    }
}
