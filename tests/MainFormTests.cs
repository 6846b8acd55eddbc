/*
 * Drives MainForm end to end against the programs and folders that StandIns sets up. Each test
 * prepares ports, opens the form, calls its private event handlers by name through reflection and
 * reads its private controls. It then checks the port list, status bar, log, tabs or the settings
 * read back from storage. Modal dialogs are answered by a timer that ticks inside their own
 * message loop. The constructor and Dispose both call StandIns.Clear, before and after each test.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using FormUtils;
using Microsoft.Win32;
using Xunit;

namespace ComManager.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The form's controls and handlers are private instance members, so every reflection
        /// lookup here uses these flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private MainForm form;

        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test.
        /// </summary>
        public MainFormTests()
        {
            StandIns.Clear();
        }

        public void Dispose()
        {
            // The null check is needed because some tests, such as the create-port dialog test,
            // never call Open.
            form?.Dispose();
            StandIns.Clear();
        }

        private void Open()
        {
            form = new MainForm();
            form.Show();
            // Lets queued messages, the Shown event among them, run before the test reads any
            // control.
            Application.DoEvents();
        }

        /// <summary>
        /// GetField gives null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException rather than an assertion.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        private T Get<T>(string field)
        {
            return Get<T>(form, field);
        }

        /// <summary>
        /// Invokes the handler with the given sender and null event arguments. GetMethod matches by
        /// name alone, so the name must have only one overload.
        /// </summary>
        private void Call(string handler, object sender = null)
        {
            typeof(MainForm).GetMethod(handler, Private).Invoke(form, new[] { sender, null });
        }

        private string[] ListedPorts()
        {
            // The items are Redirector objects, and the expected values in these tests are their
            // ToString texts, such as COM5.
            return Get<ListBox>("listBox").Items.Cast<Redirector>().Select(r => r.ToString()).ToArray();
        }

        /// <summary>
        /// Runs action on the first shown dialog of type T, from the modal loop that shows it.
        /// </summary>
        private static void OnDialog<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks through this thread's message loop, so it keeps firing
            // inside the nested loop that ShowDialog runs while the opening handler has not
            // returned.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Checking Visible skips dialogs of that type that exist but are not shown.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Disposing stops the timer before the action, so the action runs only once
                    // even if it pumps messages itself.
                    timer.Dispose();
                    action(dialog);
                }
            };
            // The timer must start before the handler is called, because that call returns only
            // after the dialog closes.
            timer.Start();
        }

        [Fact]
        public void StartListsPortsByNumberEndsOrphansAndAutostarts()
        {
            // COM12 is created before COM3, so neither creation order nor string order, which puts
            // COM12 first, gives the expected COM3, COM12; only the port number does.
            StandIns.NewPort("COM12");
            Redirector saved = StandIns.NewPort("COM3");
            saved.operatingMode = Redirector.OperatingMode.TCP_SERVER;
            saved.IpPort = StandIns.FreePort().ToString();
            saved.autoStart = true;
            // The settings are saved and the in-memory list is then emptied, so the form must read
            // mode, port and autostart back from storage.
            saved.SaveSettings();
            Redirector.List.Clear();
            // This is a hub4com on CNCB0 that no Redirector started, and opening the form is
            // expected to end it.
            var orphan = Process.Start(new ProcessStartInfo(Path.Combine(StandIns.Dir, "hub4com.exe"), @"\\.\CNCB0 " + StandIns.FreePort()) { UseShellExecute = false });

            Open();
            Assert.Equal(new[] { "COM3", "COM12" }, ListedPorts());
            StandIns.WaitFor(() => orphan.HasExited);
            // The saved server port has autostart set, so it must reach IDLE without any click.
            StandIns.WaitFor(() => Redirector.List[saved.Index.ToString()].State == Redirector.Hub4ComState.IDLE);
        }

        [Fact]
        public void CreatePortAddsItToTheList()
        {
            Open();
            // The dialog action is registered before the click because createButton_Click blocks
            // in the dialog's modal loop. okButton_Click sets DialogResult only for a free name,
            // and that closes the dialog.
            OnDialog<CreatePortDialog>(dialog =>
            {
                Get<ComboBox>(dialog, "portNameComboBox").Text = "COM7";
                Get<Button>(dialog, "okButton").PerformClick();
            });
            Call("createButton_Click");
            Assert.Equal(new[] { "COM7" }, ListedPorts());
        }

        [Fact]
        public void CreatePortDialogOffersTheFreeNames()
        {
            StandIns.NewPort("COM1");
            using (var dialog = new CreatePortDialog())
            {
                ComboBox names = Get<ComboBox>(dialog, "portNameComboBox");
                // COM1 is busy, so the list holds COM2 to COM255, which is 254 names, with COM2
                // preselected. The dialog is never shown because its constructor fills the list.
                Assert.Equal("COM2", dialog.PortName);
                Assert.Equal(254, names.Items.Count);
                Assert.DoesNotContain("COM1", names.Items.Cast<string>());
            }
        }

        [Fact]
        public void RemovePortsNamesTheRemovedOneThenRemoveAll()
        {
            StandIns.NewPort("COM5");
            StandIns.NewPort("COM7");
            Open();
            var status = new System.Collections.Generic.List<string>();
            // Every text the label takes is recorded, since one removal passes through several
            // messages and only the last stays visible.
            Get<ToolStripStatusLabel>("statusLabel").TextChanged += (sender, e) => status.Add(((ToolStripItem)sender).Text);
            // COM5 stays selected while COM7 is removed from the drop-down, so the messages must
            // name the clicked item rather than the selection.
            Get<ListBox>("listBox").SelectedIndex = 0;

            ToolStripItem com7 = Get<ToolStripMenuItem>("removeMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "COM7");
            Call("removeMenuItem_Click", com7);
            Assert.Equal(new[] { "COM5" }, ListedPorts());
            Assert.Contains("Removing port COM7...", status);
            Assert.Contains("Port COM7 removed.", status);
            // setupc deletes the link file named after the port when it removes a pair, so its
            // absence shows the pair itself went away.
            Assert.False(File.Exists(Path.Combine(StandIns.Dir, "COM7")));

            Call("removeAllMenuItem_Click");
            Assert.Empty(ListedPorts());
            // With no ports left, the no-ports page must be the first tab.
            Assert.Same(Get<TabPage>("noPortsPage"), Get<TabControl>("tabControl").TabPages[0]);
        }

        [Fact]
        public void RefreshShowsAPortMadeElsewhere()
        {
            Open();
            // The pair is installed through the controller without the form, so it may only appear
            // in the list after a refresh.
            Com0ComController.Install("COM9");
            Call("refreshMenuItem_Click");
            Assert.Equal(new[] { "COM9" }, ListedPorts());
        }

        [Fact]
        public void ApplyKeepsEverySettingAndTheModeEnablesItsFields()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            Open();
            // TCP_SERVER is expected to disable the address and keep-active fields, and
            // TELNET_CLIENT to enable them again.
            Get<ComboBoxHelper<Redirector.OperatingMode>>("modeComboBoxHelper").Selected = Redirector.OperatingMode.TCP_SERVER;
            Assert.False(Get<TextBox>("ipAddressTextBox").Enabled);
            Assert.False(Get<ComboBox>("keepActiveComboBox").Enabled);
            Get<ComboBoxHelper<Redirector.OperatingMode>>("modeComboBoxHelper").Selected = Redirector.OperatingMode.TELNET_CLIENT;
            Assert.True(Get<TextBox>("ipAddressTextBox").Enabled);
            Assert.True(Get<ComboBox>("keepActiveComboBox").Enabled);

            Get<ComboBoxHelper<string>>("interfaceComboBoxHelper").Selected = "127.0.0.1";
            Get<TextBox>("ipAddressTextBox").Text = "127.0.0.1";
            Get<TextBox>("ipPortTextBox").Text = "2217";
            Get<CheckBox>("rfc2217CheckBox").Checked = true;
            // 45 and 600 need not be among the listed choices, because ComboBoxHelper adds an
            // unknown key when it is selected.
            Get<ComboBoxHelper<int>>("reconDelayComboBoxHelper").Selected = 45;
            Get<ComboBoxHelper<int>>("keepActiveComboBoxHelper").Selected = 600;
            Get<ComboBoxHelper<Redirector.ConnectMode>>("connectModeComboBoxHelper").Selected = Redirector.ConnectMode.BREAK;
            Get<ComboBoxHelper<Redirector.ConnectMap>>("connectMapComboBoxHelper").Selected = Redirector.ConnectMap.RI;
            Call("applyButton_Click");

            // Emptying and reloading the list makes the assertions check what Apply stored, not
            // the objects the form edited.
            Redirector.List.Clear();
            Redirector.Update();
            Redirector read = Redirector.List[redirector.Index.ToString()];
            Assert.Equal("127.0.0.1", read.EthernetInterface);
            Assert.Equal("127.0.0.1", read.IpAddress);
            Assert.Equal("2217", read.IpPort);
            Assert.True(read.rfc2217Enabled);
            Assert.Equal(45, read.reconnectDelay);
            Assert.Equal(600, read.keepActiveTime);
            Assert.Equal(Redirector.OperatingMode.TELNET_CLIENT, read.operatingMode);
            Assert.Equal(Redirector.ConnectMode.BREAK, read.connectMode);
            Assert.Equal(Redirector.ConnectMap.RI, read.connectMap);
            // Apply must leave the keep-active choice on screen unchanged.
            Assert.Equal(600, Get<ComboBoxHelper<int>>("keepActiveComboBoxHelper").Selected);
        }

        [Fact]
        public void StartConnectsAndStopWhileConnectingGoesThroughStopDialog()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the redirector.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Redirector redirector = StandIns.NewPort("COM5");
            redirector.IpAddress = "127.0.0.1";
            redirector.IpPort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            // A reconnect delay of 1 keeps the retries after the drop close together.
            redirector.reconnectDelay = 1;
            Open();
            Label state = Get<Label>("redirectorStatusLabel");

            Call("startButton_Click");
            // This blocks until hub4com connects, which shows the start reached the network.
            TcpClient peer = listener.AcceptTcpClient();
            StandIns.WaitFor(() => state.Text == "CONNECTED");
            // Stopping the listener before closing the peer leaves nothing to reconnect to, so the
            // state is Connecting... when the stop begins.
            listener.Stop();
            peer.Close();
            StandIns.WaitFor(() => state.Text == "Connecting...");

            var status = new System.Collections.Generic.List<string>();
            Get<ToolStripStatusLabel>("statusLabel").TextChanged += (sender, e) => status.Add(((ToolStripItem)sender).Text);
            // The watchdog closes a StopDialog that is still open after 10 seconds and stops
            // itself. If it is still enabled once stopButton_Click returns, the form closed the
            // dialog on its own.
            var watchdog = new Timer { Interval = 10000 };
            watchdog.Tick += (sender, e) =>
            {
                watchdog.Stop();
                Application.OpenForms.OfType<StopDialog>().Single().Close();
            };
            watchdog.Start();
            // This call returns only after the modal StopDialog closes.
            Call("stopButton_Click");
            Assert.True(watchdog.Enabled, "StopDialog stayed open");
            watchdog.Dispose();
            Assert.Contains("Stopping Redirector COM5...", status);
            Assert.Equal("STOPPED", state.Text);
        }

        [Fact]
        public void AutostartCheckBoxIsSaved()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            Open();
            Get<CheckBox>("autoStartCheckBox").Checked = true;
            Redirector.List.Clear();
            Redirector.Update();
            Assert.True(Redirector.List[redirector.Index.ToString()].autoStart);
        }

        [Fact]
        public void LogShowsSetupcAndHubOutputWithErrorsInRed()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            Open();
            // The pair is removed behind the form's back, so hub4com cannot open its port and the
            // redirector is expected to end in ERROR, with the failure in the log.
            Com0ComController.Remove(redirector.Index);
            Call("startButton_Click");
            StandIns.WaitFor(() => Get<Label>("redirectorStatusLabel").Text == "ERROR");
            StandIns.WaitFor(() => Get<RichTextBox>("logTextBox").Text.Contains("Terminated."));

            RichTextBox log = Get<RichTextBox>("logTextBox");
            Assert.Contains(Get<TabPage>("logPage"), Get<TabControl>("tabControl").TabPages.Cast<TabPage>());
            Assert.Contains("CNCA" + redirector.Index + " PortName=COM5", log.Text);
            Assert.Contains("hub4com  \\\\.\\CNCB" + redirector.Index, log.Text);
            // Error lines such as the failed Open( are expected in red, and the hub4com command
            // line in black.
            log.Select(log.Text.IndexOf("Open("), 5);
            Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
            log.Select(log.Text.IndexOf("hub4com"), 7);
            Assert.Equal(Color.Black.ToArgb(), log.SelectionColor.ToArgb());
        }

        [Fact]
        public void DeviceWebpageTabOpensTheAddress()
        {
            StandIns.NewPort("COM5").IpAddress = "127.0.0.1";
            Open();
            // Selecting the third tab is expected to put the device address, as an http link, in
            // the status bar.
            Get<TabControl>("tabControl").SelectedIndex = 2;
            Assert.Equal("http://127.0.0.1", Get<ToolStripStatusLabel>("statusLabel").Text);
        }

        [Fact]
        public void AddressLinkOpensInternetExplorer()
        {
            StandIns.NewPort("COM5").IpAddress = "127.0.0.1";
            Open();
            TextWriter stdout = Console.Out;
            var output = new StringWriter();
            // SHDocVw here reports navigation and visibility on standard output, so that output is
            // captured. finally restores it even if the handler throws.
            Console.SetOut(output);
            try
            {
                Call("ipAddressLabel_LinkClicked");
            }
            finally
            {
                Console.SetOut(stdout);
            }
            Assert.Contains("navigate to http://127.0.0.1", output.ToString());
            Assert.Contains("window shown", output.ToString());
        }

        [Fact]
        public void CloseHidesToTheTrayAndOpenRestores()
        {
            StandIns.NewPort("COM5");
            Open();
            const int WM_CLOSE = 0x10;
            // 0x10 is the Win32 WM_CLOSE message. Passing it to WndProc directly tests the close
            // handling, which is expected to hide the form rather than dispose it.
            var close = Message.Create(form.Handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            typeof(MainForm).GetMethod("WndProc", Private).Invoke(form, new object[] { close });
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            // The tray menu's open item, the hide item and a double click on the tray icon each
            // switch the window's visibility.
            Call("openToolStripMenuItem_Click");
            Assert.True(form.Visible);
            Call("hideApplicationMenuItem_Click");
            Assert.False(form.Visible);
            Call("systemTrayNotifyIcon_MouseDoubleClick");
            Assert.True(form.Visible);
        }

        [Fact]
        public void ShutdownEndsEveryHubAndTheProgram()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            redirector.operatingMode = Redirector.OperatingMode.TCP_SERVER;
            redirector.IpPort = StandIns.FreePort().ToString();
            Open();
            Call("startButton_Click");
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.IDLE);
            Call("exitMenuItem_Click");
            // GetProcessesByName counts hub4com processes across the whole machine, so one started
            // outside the test would also fail this.
            Assert.Empty(Process.GetProcessesByName("hub4com"));
            Assert.False(form.Visible);
        }

        [Fact]
        public void AboutShowsTheAssemblyValues()
        {
            Open();
            string[] texts = null;
            OnDialog<AboutBox>(dialog =>
            {
                // Every control's text plus the caption is gathered, so each assertion only needs
                // its value somewhere in the box.
                texts = dialog.Controls.Cast<Control>().Select(c => c.Text).Concat(new[] { dialog.Text }).ToArray();
                dialog.Close();
            });
            Call("aboutMenuItem_Click");
            Assert.Contains("About COM Manager", texts);
            Assert.Contains("COM Manager", texts);
            Assert.Contains("Version 1.0.0.0", texts);
            Assert.Contains("Copyright © 2026", texts);
            Assert.Contains(texts, text => text.StartsWith("Manages com0com virtual COM port pairs"));
        }

        [Fact]
        public void HelpOpensTheHelpFileInTheViewer()
        {
            string viewer = Path.Combine(StandIns.Dir, "viewer.sh");
            // The script writes its first argument into a file beside it, named with .out
            // appended, so the test can see which file the help action passed.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > \"$0.out\"\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            // The help action is expected to start the program that this variable names.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Open();
            Call("helpToolStripMenuItem_Click");
            StandIns.WaitFor(() => File.Exists(viewer + ".out") && File.ReadAllText(viewer + ".out").Length > 0);
            string helpFile = File.ReadAllText(viewer + ".out").Trim();
            Assert.Equal("ComManager.chm", helpFile);
            // The help file must exist in StandIns.Bin, not just be named.
            Assert.True(File.Exists(Path.Combine(StandIns.Bin, helpFile)));
        }

        [Fact]
        public void NetworkChangeRefreshesTheInterfaces()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            Open();
            redirector.EthernetInterface = "127.0.0.9";
            // NetworkChange raises the event on a worker thread; the controls change on this one.
            System.Threading.Thread changedOn = null;
            Get<ToolStripStatusLabel>("statusLabel").TextChanged += (sender, e) => changedOn = System.Threading.Thread.CurrentThread;
            var worker = new System.Threading.Thread(() => Call("NetworkChangedCallback"));
            worker.Start();
            // Join only ends the worker. The form's update arrives later through this thread's
            // message loop, hence the WaitFor.
            worker.Join();
            StandIns.WaitFor(() => changedOn != null);
            Assert.Same(System.Threading.Thread.CurrentThread, changedOn);
            ComboBoxHelper<string> interfaces = Get<ComboBoxHelper<string>>("interfaceComboBoxHelper");
            // After the refresh the empty key must still be first, with the new address after it.
            Assert.Equal(0, interfaces.IndexOf(""));
            Assert.True(interfaces.IndexOf("127.0.0.9") > 0);
        }
    }
}
