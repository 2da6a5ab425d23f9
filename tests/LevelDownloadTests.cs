/*
 * Redirects HttpClient's default proxy to a local port and XDG_DATA_HOME to a temporary folder for
 * each test, then restores both in Dispose; xUnit makes a new instance per test, so each test has
 * its own folders and port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>
/// TestWWW against the level server stand-in, run in its own process on a free loopback port.
/// </summary>
public class LevelDownloadTests : IDisposable
{
    string m_folder = Directory.CreateTempSubdirectory().FullName;
    string m_dataHome = Directory.CreateTempSubdirectory().FullName;
    int m_port;
    IWebProxy m_proxy = HttpClient.DefaultProxy;

    public LevelDownloadTests()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Port 0 lets the system pick a free port; the listener is stopped at once so the server
        // process can bind it.
        m_port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + m_port);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_dataHome);
    }

    public void Dispose()
    {
        HttpClient.DefaultProxy = m_proxy;
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        Directory.Delete(m_folder, true);
        Directory.Delete(m_dataHome, true);
    }

    [Fact]
    public void FirstListedLevelIsSaved()
    {
        File.WriteAllText(Path.Combine(m_folder, "My Level.xml"), "<level/>");
        File.WriteAllText(Path.Combine(m_folder, "b.xml"), "<b/>");
        File.WriteAllText(Path.Combine(m_folder, "notes.txt"), "notes");
        // The server serves m_folder on m_port; of its two xml files only My Level.xml is expected
        // to be saved, and the txt file not at all.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", new string[] { Path.Combine(AppContext.BaseDirectory, "LevelServer.dll"), m_folder, m_port.ToString() });
        start.RedirectStandardOutput = true;
        Process server = Process.Start(start);
        try
        {
            // Reading the first line waits until the server has started before the scene asks for
            // the listing.
            Assert.StartsWith("Level server stand-in serving", server.StandardOutput.ReadLine());
            string output = Play.Run(Scenes.Build("TestWWW"), "UpArrow", "", "", "DownArrow");
            Assert.Contains("Trying to download the level: http://levels.example/TAC/Levels/My%20Level.xml", output);
            Assert.Equal("<level/>", File.ReadAllText(Path.Combine(m_dataHome, "Zenritro", "levels", "My Level.xml")));
            Assert.Single(Directory.GetFiles(Path.Combine(m_dataHome, "Zenritro", "levels")));
        }
        finally
        {
            server.Kill();
        }
    }

    [Fact]
    public void ListingFailsWithoutTheServer()
    {
        // No server runs here, so the proxy port is closed and no levels folder is made.
        string output = Play.Run(Scenes.Build("TestWWW"), "UpArrow", "");
        Assert.Contains("Listing failed", output);
        Assert.False(Directory.Exists(Path.Combine(m_dataHome, "Zenritro", "levels")));
    }
}
