// Stand-in for the game's level server (levels.example): a small working replacement that serves one folder
// on 127.0.0.1, taking requests as an HTTP proxy does, so the game reaches it through http_proxy.
//   dotnet run --project stubs/LevelServer -- <folder> <port>
// /phptacrequest/listFiles.php answers the folder's file names in name order, joined by '|';
// /TAC/Levels/<name>.xml answers that file.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class Program
{
    public static void Main(string[] _args)
    {
        string folder = _args[0];
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(_args[1]));
        listener.Start();
        Console.WriteLine("Level server stand-in serving " + folder + " on " + listener.LocalEndpoint);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream);
                string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                string status = "404 Not Found";
                string body = string.Empty;
                Uri uri;
                if (request.Length > 1 && Uri.TryCreate(request[1], UriKind.Absolute, out uri) && uri.Host == "levels.example")
                {
                    string path = Uri.UnescapeDataString(uri.AbsolutePath);
                    if (path == "/phptacrequest/listFiles.php")
                    {
                        string[] names = Directory.GetFiles(folder);
                        for (int i = 0; i < names.Length; i++)
                        {
                            names[i] = Path.GetFileName(names[i]);
                        }
                        Array.Sort(names, StringComparer.Ordinal);
                        status = "200 OK";
                        body = string.Join("|", names);
                    }
                    else if (path.StartsWith("/TAC/Levels/") && path.EndsWith(".xml") && File.Exists(Path.Combine(folder, Path.GetFileName(path))))
                    {
                        status = "200 OK";
                        body = File.ReadAllText(Path.Combine(folder, Path.GetFileName(path)));
                    }
                }
                Console.WriteLine(request[0] + " " + (request.Length > 1 ? request[1] : string.Empty) + " -> " + status);
                byte[] content = Encoding.UTF8.GetBytes(body);
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
            }
        }
    }
}
