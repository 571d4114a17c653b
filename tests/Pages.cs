using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>The information server's pages, served on 127.0.0.1 while a test runs.</summary>
sealed class Pages : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, string> pages = new Dictionary<string, string>();

    public static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public readonly string Url = "http://127.0.0.1:" + FreePort() + "/";

    /// <summary>The address page's URL; when the server is down, the same page on a port where nothing listens.</summary>
    public string Server(bool up) { return (up ? Url : "http://127.0.0.1:" + FreePort() + "/") + "server.txt"; }

    /// <summary>Serves server.txt, which points at list.txt, which points the V series at ids.txt.</summary>
    public Pages(string ids)
    {
        pages["server.txt"] = "<server>" + Url + "list.txt</server>";
        pages["list.txt"] = "<series_v_2007>" + Url + "ids.txt</series_v_2007>";
        pages["ids.txt"] = ids;
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string page;
                pages.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out page);
                context.Response.StatusCode = page == null ? 404 : 200;
                byte[] body = Encoding.ASCII.GetBytes(page ?? "");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
        catch (Exception)
        {
        }
    }

    public void Dispose() { listener.Close(); }
}
