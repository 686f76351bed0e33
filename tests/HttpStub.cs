/*
 * Lets HTTPS requests made through HttpClient's default proxy be answered locally. The constructor
 * trusts a self-signed certificate, listens on a free loopback port and points
 * HttpClient.DefaultProxy at it. A background thread then accepts connections one at a time,
 * answers the CONNECT, runs TLS inside the tunnel, reads one request and replies from Bodies by
 * path. Dispose undoes the proxy, listener and trust changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

/// <summary>
/// An HTTPS server on 127.0.0.1 that also serves as the process's HTTP proxy, so requests for the
/// code's CDN addresses reach it: it takes each CONNECT tunnel, speaks TLS in it with a certificate
/// for cdn.example that the user's trusted roots hold while it runs, and answers each request with
/// the body or status set for its path.
/// </summary>
public sealed class HttpStub : IDisposable
{
    /// <summary>
    /// Made once per process and shared by every instance; CreateSelfSigned returns it with its
    /// private key, which AuthenticateAsServer needs.
    /// </summary>
    static readonly X509Certificate2 s_Certificate = NewCertificate("cdn.example");
    /// <summary>
    /// Port 0 lets the system pick a free port; the real port is read from LocalEndpoint after
    /// Start.
    /// </summary>
    readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
    /// <summary>
    /// Captured at construction so Dispose can put back whatever proxy was in place before.
    /// </summary>
    readonly IWebProxy m_OldProxy = HttpClient.DefaultProxy;
    /// <summary>
    /// Keyed by absolute path, for example "/a/b.txt"; read from the server thread without a lock,
    /// so entries must be set before the requests that need them.
    /// </summary>
    public readonly Dictionary<string, string> Bodies = new Dictionary<string, string>();
    /// <summary>
    /// Full https URLs in arrival order; the server thread adds under a lock on this list.
    /// </summary>
    public readonly List<string> Requests = new List<string>();

    public HttpStub()
    {
        // Trust comes before listening, so even the first handshake sees a trusted certificate.
        Trust(true);
        m_Listener.Start();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)m_Listener.LocalEndpoint).Port);
        // A background thread, so a blocked AcceptTcpClient never keeps the process alive.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    static X509Certificate2 NewCertificate(string host)
    {
        // The subject alternative name carries the host because clients check it against the
        // requested host; the validity runs from a day before now to a day after, so small clock
        // differences do not fail validation.
        var request = new CertificateRequest("CN=" + host, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddDnsName(host);
        request.CertificateExtensions.Add(names.Build());
        return request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
    }

    static void Trust(bool trusted)
    {
        using (var roots = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
        {
            roots.Open(OpenFlags.ReadWrite);
            // Only the public certificate from RawData is added to or removed from the root store,
            // never the private key.
            X509Certificate2 publicPart = X509CertificateLoader.LoadCertificate(s_Certificate.RawData);
            if (trusted)
                roots.Add(publicPart);
            else
                roots.Remove(publicPart);
        }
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
                    // A first line such as "CONNECT host:443 HTTP/1.1" yields "host:443" and then
                    // "host".
                    string host = reader.ReadLine().Split(' ')[1].Split(':')[0];
                    // Skips the rest of the headers up to the blank line that ends them.
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                    using (var tls = new SslStream(stream))
                    {
                        tls.AuthenticateAsServer(s_Certificate);
                        reader = new StreamReader(tls, Encoding.ASCII);
                        string target = "https://" + host + reader.ReadLine().Split(' ')[1];
                        while (!string.IsNullOrEmpty(reader.ReadLine()))
                        {
                        }
                        lock (Requests)
                            Requests.Add(target);
                        string path = new Uri(target).AbsolutePath, body;
                        bool found = Bodies.TryGetValue(path, out body);
                        byte[] content = Encoding.UTF8.GetBytes(found ? body : "missing");
                        // Content-Length counts UTF-8 bytes, not characters; unknown paths get 404
                        // with the body "missing", and "Connection: close" means each tunnel
                        // carries exactly one request.
                        string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
                        tls.Write(Encoding.ASCII.GetBytes(head));
                        tls.Write(content);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    public void Dispose()
    {
        // The proxy is restored before the listener stops, so later requests do not go to a closed
        // port.
        HttpClient.DefaultProxy = m_OldProxy;
        m_Listener.Stop();
        Trust(false);
    }
}
