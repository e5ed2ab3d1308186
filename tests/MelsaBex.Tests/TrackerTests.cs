/*
 * Tests of the tracker form, started as Program.Main starts it (constructed, shown, Load run) and
 * driven through its controls. The update server is played on 127.0.0.1 by an HttpListener, and
 * the game client by the stand-in from stubs/ffxiv_dx11, built beside the tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MelsaBex.Tests
{
    public class TrackerTests : IDisposable
    {
        const string NoServer = "http://127.0.0.1:1/version.xml";
        const string UpdateFile = "<Update><Name>Tracker</Name><Version>{0}</Version><Link>{1}</Link><Notes>Fixes</Notes></Update>";

        /// <summary>
        /// Every client started by StartClient goes here, so Dispose can end any that a test left
        /// running.
        /// </summary>
        readonly List<Process> Clients = new List<Process>();
        /// <summary>
        /// Set only by Serve; it stays null in tests that use NoServer, hence the null checks in
        /// Dispose.
        /// </summary>
        HttpListener Server;
        WindowsFormsApp1.MelsaBex Form;

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards. Closing Server
        /// makes the serving thread's GetContext throw, which ends that thread through its catch.
        /// </summary>
        public void Dispose()
        {
            Form?.Close();
            Server?.Close();
            Clients.ForEach(End);
        }

        [Fact]
        public void StartShowsIconAndVersion()
        {
            Start(NoServer);

            Assert.Equal(1, Form.Icon.Width);
            Assert.Equal("QuasaZa's Instance Tracker", Form.Text);
            // This "1" is the version that every served file is compared against.
            Assert.Equal("1", Find<Label>("VersionNumberLabel").Text);
        }

        [Fact]
        public void NewerVersionShowsUpdatePanel()
        {
            Start(Serve(string.Format(UpdateFile, 2, "https://updates.example/download")));

            Assert.True(Find<Panel>("UpdatePanel").Visible);
            Assert.False(Find<Panel>("MainPanel").Visible);
            Assert.Equal("2", Find<Label>("NewVersionLabel").Text);
            Assert.Equal("https://updates.example/download", Find<LinkLabel>("LinkLabel").Text);
            Assert.Equal("Fixes", Find<Label>("NotesLabel").Text);
            Assert.True(Find<Label>("UpdateNotice").Visible);
            Assert.Equal("UPDATE REQUIRED", Find<Label>("UpdateNotice").Text);
        }

        [Fact]
        public void CurrentVersionLeavesForm()
        {
            // An equal version must leave the main panel up and the notice hidden.
            Start(Serve(string.Format(UpdateFile, 1, "https://updates.example/download")));

            Assert.True(Find<Panel>("MainPanel").Visible);
            Assert.False(Find<Panel>("UpdatePanel").Visible);
            Assert.False(Find<Label>("UpdateNotice").Visible);
        }

        /// <summary>
        /// The first file has no Notes element; the test expects it to be treated as a failed
        /// check, the same as an unreachable server.
        /// </summary>
        [Theory]
        [InlineData("<Update><Name>Tracker</Name><Version>2</Version><Link>https://updates.example/</Link></Update>")]
        [InlineData(null)]
        public void FailedCheckKeepsMainPanel(string file)
        {
            Start(file == null ? NoServer : Serve(file));

            Assert.Equal("UPDATE CHECK FAILED", Find<Label>("UpdateNotice").Text);
            Assert.True(Find<Label>("UpdateNotice").Visible);
            Assert.True(Find<Panel>("MainPanel").Visible);
        }

        [Fact]
        public void LinkOtherThanHttpIsIgnored()
        {
            // A newer version makes the link clickable; only its scheme differs from the passing
            // case.
            Start(Serve(string.Format(UpdateFile, 2, "ftp://updates.example/download")));
            LinkLabel link = Find<LinkLabel>("LinkLabel");

            // Process.Start of any address throws under Mono, so reaching it would fail the test.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        [Fact]
        public void UpdateListShowsEachClientOnce()
        {
            Start(NoServer);
            // The client starts after the form, so it can only reach the list through the button.
            int pid = StartClient("Alice Example", 7, 36);

            Find<Button>("UpdateListButton").PerformClick();
            // Clicking twice checks that a refresh adds nothing already listed; the count of
            // matching items must stay 1.
            Find<Button>("UpdateListButton").PerformClick();

            Assert.Equal(1, Find<ComboBox>("ProcessListCombo").Items.Cast<int>().Count(item => item == pid));
        }

        [Fact]
        public void AttachShowsLiveReadout()
        {
            int pid = StartClient("Alice Example", 7, 36);
            Start(NoServer);

            Find<ComboBox>("ProcessListCombo").SelectedItem = pid;
            Find<Button>("AttachButton").PerformClick();
            // The readout is filled by the form's timer, so the test pumps messages until the name
            // appears or 3000 ms pass.
            Pump(() => Find<Label>("CurrentCharacter").Text == "Alice Example");

            Assert.True(Form.HasAttached);
            Assert.Equal(pid.ToString(), Find<Label>("CurrentProcess").Text);
            Assert.Equal("7", Find<Label>("InstanceID").Text);
            Assert.Equal("Lich", Find<Label>("CurrentServer").Text);
            Assert.Equal("Chaos", Find<Label>("CurrentDatacenter").Text);

            // Text that is no process ID, typed after attaching, leaves the readout on the client.
            Find<ComboBox>("ProcessListCombo").Text = "abc";
            // Waits the full 600 ms so several timer ticks run against the unparseable text.
            Pump(() => false, 600);

            Assert.Equal(pid.ToString(), Find<Label>("CurrentProcess").Text);

            // Once the client is gone its reads fail quietly, and the timer goes on showing that.
            End(Clients[0]);
            Pump(() => Find<Label>("CurrentCharacter").Text == "");

            // Failed reads come back from Mem as 0 or "", and the form shows them as "0" and
            // "None".
            Assert.Equal("0", Find<Label>("InstanceID").Text);
            Assert.Equal("None", Find<Label>("CurrentServer").Text);
            Assert.Equal("None", Find<Label>("CurrentDatacenter").Text);
        }

        [Fact]
        public void AttachWithoutLiveClientDoesNothing()
        {
            Start(NoServer);

            // Nothing is selected yet, so there is no process to attach to.
            Find<Button>("AttachButton").PerformClick();
            Pump(() => false, 600);

            Assert.False(Form.HasAttached);
            Assert.Equal("None", Find<Label>("CurrentProcess").Text);
            Assert.Equal("None", Find<Label>("CurrentCharacter").Text);

            int pid = StartClient("Alice Example", 7, 36);
            End(Clients[0]);
            // The PID of a client that has already exited must not attach either.
            Find<ComboBox>("ProcessListCombo").Text = pid.ToString();
            Find<Button>("AttachButton").PerformClick();

            Assert.False(Form.HasAttached);
        }

        void Start(string updateAddress)
        {
            // XMLLocation is static and is read while the form starts, so it is set before
            // construction; every test calls Start, so a value never carries over into another
            // test.
            typeof(WindowsFormsApp1.MelsaBex).GetField("XMLLocation", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, updateAddress);
            Form = new WindowsFormsApp1.MelsaBex();
            // Show raises the form's Load event, which runs the update check.
            Form.Show();
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested panels too; Single throws when no control or more than one has the
            // name.
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the form's messages, its timer among them, until done or the time is up.
        /// </summary>
        static void Pump(Func<bool> done, int milliseconds = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // When time runs out the loop just stops, and the test's assertions report the
            // failure.
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        int StartClient(string name, int instance, int world)
        {
            // The client program is looked up in the test output directory.
            string standIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffxiv_dx11");
            Process client = Process.Start(new ProcessStartInfo(standIn, $"\"{name}\" {instance} {world}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Clients.Add(client);
            // The client's first output line is its PID; ReadLine blocks until it is written, and
            // int.Parse throws if it is not a number.
            return int.Parse(client.StandardOutput.ReadLine());
        }

        /// <summary>
        /// Ends a game client stand-in with SIGTERM, on which it removes its module image.
        /// </summary>
        static void End(Process client)
        {
            // Skipping kill on exited clients makes a second End harmless; Dispose ends Clients[0]
            // again after tests that already ended it.
            if (!client.HasExited)
            {
                // kill with no signal option sends SIGTERM.
                Process.Start("kill", client.Id.ToString()).WaitForExit();
            }
            // Waits even after kill returns, because kill only sends the signal.
            client.WaitForExit();
        }

        /// <summary>
        /// Answers every request on a free port of 127.0.0.1 with the file; returns its address.
        /// </summary>
        string Serve(string file)
        {
            // Binding port 0 lets the system pick a free port; the probe is stopped so
            // HttpListener can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new HttpListener();
            Server.Prefixes.Add($"http://127.0.0.1:{port}/");
            Server.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Blocks until a request comes, and throws once Server is closed.
                        HttpListenerContext request = Server.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(file);
                        request.Response.OutputStream.Write(body, 0, body.Length);
                        request.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed at the end of the test.
                }
            }) { IsBackground = true }.Start();
            // The path is arbitrary, since every request gets the same file.
            return $"http://127.0.0.1:{port}/version.xml";
        }
    }
}
