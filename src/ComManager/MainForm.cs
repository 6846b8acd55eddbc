/*
 * Main window that lists the virtual COM port redirectors and lets the user create and remove
 * ports, start and stop each redirector, and edit its settings. SynchListView rescans
 * Redirector.List, mirrors it into the owner-drawn list box sorted by port number, rebuilds the
 * per-port Start/Stop/Remove submenus and picks which tabs to show. SynchTabView then copies the
 * selected redirector into the settings controls, and Apply writes them back and saves. Status and
 * log callbacks from redirectors and the com0com controller are re-posted to the UI thread with
 * BeginInvoke before they touch any control. Closing or minimizing only hides the window to the
 * tray; only Shutdown runs the cleanup and exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#region log4net
using log4net;
#endregion
using FormUtils;
using LookAndFeel;
using SHDocVw;
using ZoomBrowser;

namespace ComManager {
	public partial class MainForm : System.Windows.Forms.Form {
		#region log4net
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

		/// <summary>
		/// Null when nothing is selected. SynchTabView, Apply, the autostart checkbox and the
		/// Start/Stop buttons all read through this and expect a selection.
		/// </summary>
		private Redirector SelectedRedirector {
			get { return (Redirector)listBox.SelectedItem; }
		}

		/// <summary>
		/// Set only while a StopDialog is shown modally by a stop handler, and reset to null right
		/// after it is disposed. While it is set, UpdateRedirectorStatus closes it once its
		/// redirector reports STOPPED or IDLE.
		/// </summary>
		private StopDialog stopDialogForm;
		/// <summary>
		/// Foreground window handle captured in MainForm_Activated. It is handed back to
		/// SetForegroundWindow after the form hides on a user close.
		/// </summary>
		private IntPtr currentActiveWindow;
		/// <summary>
		/// Created lazily on the first click of the IP address link and reused. It is replaced by a
		/// new instance when Navigate throws a COMException.
		/// </summary>
		private InternetExplorerClass internetExplorer;

		/// <summary>
		/// Each helper pairs a combo box with typed values, so code reads and sets values through
		/// Selected instead of indices. The entries are filled in the constructor.
		/// </summary>
		private ComboBoxHelper<Redirector.OperatingMode> modeComboBoxHelper;
		private ComboBoxHelper<Redirector.ConnectMode> connectModeComboBoxHelper;
		private ComboBoxHelper<int> keepActiveComboBoxHelper;
		private ComboBoxHelper<int> reconDelayComboBoxHelper;
		private ComboBoxHelper<Redirector.ConnectMap> connectMapComboBoxHelper;
		private ComboBoxHelper<string> interfaceComboBoxHelper;
		/// <summary>
		/// Maps each redirector state to the text shown in the status label. A state missing from
		/// this table makes the indexer throw KeyNotFoundException.
		/// </summary>
		private Dictionary<Redirector.Hub4ComState, string> stateLookupTable;

		public MainForm() {
			InitializeComponent();

			this.Text = AssemblyInfo.Title;
			systemTrayNotifyIcon.Text = AssemblyInfo.Title;
			openToolStripMenuItem.Text = "Open COM Manager";

			// status table
			stateLookupTable = new Dictionary<Redirector.Hub4ComState, string>();
			stateLookupTable.Add(Redirector.Hub4ComState.STARTING_HUB4COM, "Starting...");
			stateLookupTable.Add(Redirector.Hub4ComState.IDLE, "IDLE");
			stateLookupTable.Add(Redirector.Hub4ComState.CONNECTING, "Connecting...");
			stateLookupTable.Add(Redirector.Hub4ComState.CONNECTED, "CONNECTED");
			stateLookupTable.Add(Redirector.Hub4ComState.STOPPED, "STOPPED");
			stateLookupTable.Add(Redirector.Hub4ComState.FAILED, "ERROR");

			// Network interface combo box
			interfaceComboBoxHelper = new ComboBoxHelper<string>(interfaceComboBox);
			// The empty string is the value for "Any" interface. NetworkChangedCallback clears the
			// list and re-adds this entry first every time.
			interfaceComboBoxHelper.Add("", "Any");

			// Connect mode combo box
			connectModeComboBoxHelper = new ComboBoxHelper<Redirector.ConnectMode>(connectModeComboBox);
			connectModeComboBoxHelper.Add(Redirector.ConnectMode.ALWAYS, "Always");
			connectModeComboBoxHelper.Add(Redirector.ConnectMode.DTR_HI, "DTR");
			connectModeComboBoxHelper.Add(Redirector.ConnectMode.RTS_HI, "RTS");
			connectModeComboBoxHelper.Add(Redirector.ConnectMode.OUT1_HI, "OUT1");
			connectModeComboBoxHelper.Add(Redirector.ConnectMode.OUT2_HI, "OUT2");
			connectModeComboBoxHelper.Add(Redirector.ConnectMode.BREAK, "Line Break");

			// Mode combo box
			modeComboBoxHelper = new ComboBoxHelper<Redirector.OperatingMode>(modeComboBox);
			modeComboBoxHelper.Add(Redirector.OperatingMode.TCP_CLIENT, "TCP Client");
			modeComboBoxHelper.Add(Redirector.OperatingMode.TCP_SERVER, "TCP Server");
			modeComboBoxHelper.Add(Redirector.OperatingMode.TELNET_CLIENT, "Telnet Client");
			modeComboBoxHelper.Add(Redirector.OperatingMode.TELNET_SERVER, "Telnet Server");

			// Connect map combo box
			connectMapComboBoxHelper = new ComboBoxHelper<Redirector.ConnectMap>(connectMapComboBox);
			connectMapComboBoxHelper.Add(Redirector.ConnectMap.NONE, "none");
			connectMapComboBoxHelper.Add(Redirector.ConnectMap.DSR, "DSR");
			connectMapComboBoxHelper.Add(Redirector.ConnectMap.CTS, "CTS");
			connectMapComboBoxHelper.Add(Redirector.ConnectMap.DCD, "DCD");
			connectMapComboBoxHelper.Add(Redirector.ConnectMap.RI, "RI");

			// Reconnection combo box
			reconDelayComboBoxHelper = new ComboBoxHelper<int>(reconDelayComboBox);
			// Values are the delay stored in the redirector; only the text changes units, so the
			// value 60 is shown as "1 min".
			reconDelayComboBoxHelper.Add(1, "1 s");
			reconDelayComboBoxHelper.Add(2, "2 s");
			reconDelayComboBoxHelper.Add(3, "3 s");
			reconDelayComboBoxHelper.Add(5, "5 s");
			reconDelayComboBoxHelper.Add(10, "10 s");
			reconDelayComboBoxHelper.Add(15, "15 s");
			reconDelayComboBoxHelper.Add(20, "20 s");
			reconDelayComboBoxHelper.Add(30, "30 s");
			reconDelayComboBoxHelper.Add(45, "45 s");
			reconDelayComboBoxHelper.Add(60, "1 min");

			// Keep-active period values: 0 is shown as "off", 60 * 5 = 300 as "5 min", and 3600 as
			// "1 h".
			keepActiveComboBoxHelper = new ComboBoxHelper<int>(keepActiveComboBox);
			keepActiveComboBoxHelper.Add(0, "off");
			keepActiveComboBoxHelper.Add(1, "1 s");
			keepActiveComboBoxHelper.Add(10, "10 s");
			keepActiveComboBoxHelper.Add(30, "30 s");
			keepActiveComboBoxHelper.Add(60, "1 min");
			keepActiveComboBoxHelper.Add(60 * 5, "5 min");
			keepActiveComboBoxHelper.Add(60 * 10, "10 min");
			keepActiveComboBoxHelper.Add(60 * 30, "30 min");
			keepActiveComboBoxHelper.Add(3600, "1 h");

			// Address changes rebuild the interface combo box. Com0com controller output is routed
			// into the Log tab through UpdateCom0ComLog.
			NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChangedCallback);
			Com0ComController.SetUpdateLogHandler(UpdateCom0ComLog);

			menuStrip.Renderer = new MyToolStripRenderer();
			toolStrip.Renderer = new MyToolStripRenderer();
			titleStrip.Renderer = new MyToolStripRenderer();
			listBoxContextMenuStrip.Renderer = new MyToolStripRenderer();
		}

		/// <summary>
		/// Caps the log at about 1000 lines by deleting only the first line (up to and including
		/// its first newline) per call once the count exceeds 1000. Text starting with
		/// "&lt;error&gt;" has the tag stripped and is drawn red, so "&lt;error&gt;port busy"
		/// appears as red "port busy".
		/// </summary>
		private void AppendToLog(string text) {
			if (logTextBox.Lines.Length > 1000) {
				logTextBox.Select(0, logTextBox.Text.IndexOf("\n", 0) + "\n".Length);
				logTextBox.SelectedText = "";
				// Puts the caret at the end so the colour set next applies to the appended text
				// and not to a leftover selection.
				logTextBox.Select(logTextBox.TextLength, 0);
			}

			if (text.StartsWith("<error>")) {
				text = text.Remove(0, "<error>".Length);
				logTextBox.SelectionColor = Color.Red;
			}
			logTextBox.AppendText(text);
			logTextBox.AppendText("\n");
			// Resets the colour so the following entry is not red too.
			logTextBox.SelectionColor = Color.Black;

			// scrolls the log to the bottom
			Win32.SendMessage(logTextBox.Handle, Win32.WM_VSCROLL, (IntPtr)Win32.SB_BOTTOM, IntPtr.Zero);
		}

		/// <summary>
		/// When noTimer is true the text stays until replaced. Otherwise statusTimer (5000 ms
		/// interval) clears it; the tick handler does not stop the timer, so it keeps clearing
		/// every interval until a noTimer call disables it.
		/// </summary>
		private void UpdateStatusLine(string text, Boolean noTimer) {
			log.Debug("Status=" + text);
			statusLabel.Text = text;
			statusTimer.Enabled = !noTimer;
			if (statusTimer.Enabled) {
				statusTimer.Start();
			}
		}

		private void UpdateStatusLine(string text) {
			UpdateStatusLine(text, false);
		}

		#region UI Lists and Tabs

		/// <summary>
		/// Synchronize and refresh the list of Redirector processes and the UI view.
		/// </summary>
		private void SynchListView() {
			// Each pass adds one item per redirector to each of these five submenus, so they must
			// be emptied first to avoid duplicates.
			startMenuItem.DropDownItems.Clear();
			startToolStripMenuItem.DropDownItems.Clear();
			stopMenuItem.DropDownItems.Clear();
			stopToolStripMenuItem.DropDownItems.Clear();
			removeMenuItem.DropDownItems.Clear();

            //Force a rescan and rebuild of the list.
			try {
				// If the rescan fails, the user is told, and the sync continues with whatever
				// Redirector.List still holds.
				Redirector.Update();
			}
            catch (Exception) {
				MessageBox.Show("Failed to update COM port list!", AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Suppresses list box redraws until EndUpdate below, so the inserts and removals paint
			// once.
			listBox.BeginUpdate();

			// Synchronize the list box.
			// Add new items to the list box retaining the selected indices.
			foreach (KeyValuePair<string, Redirector> i in Redirector.List) {
				// Only entries not yet in the list box are inserted, so existing items and the
				// current selection stay in place.
				if (!listBox.Items.Contains(i.Value)) {
					Boolean isOk = false;
					try {
						// Sort by port number
						String numA = i.Value.PortNameA.Substring(3);
						// The part of PortNameA after the first three characters is parsed as a
						// number. The new item goes before the first existing item with a larger
						// number: with COM3 and COM10 listed, COM5 gives a = 5, and the loop skips
						// b = 3 and inserts at k = 1 before b = 10. A name with no larger
						// neighbour, or one that fails to parse, is appended at the end.
						int a = Convert.ToInt32(numA);
						for (int k = 0; k < listBox.Items.Count; k++) {
							String numB = ((Redirector)listBox.Items[k]).PortNameA.Substring(3);
							int b = Convert.ToInt32(numB);
							if (b > a) {
								listBox.Items.Insert(k, i.Value);
								isOk = true;
								break;
							}
						}
					}
					catch {
					}

					if (!isOk) {
						listBox.Items.Add(i.Value);
					}
				}

				// Add to the port menus
				ToolStripMenuItem newItem;
				// Tag carries the redirector so the shared click handlers know which port to act
				// on. The Paint handlers set Enabled from the live state each time the item is
				// drawn.
				newItem = new ToolStripMenuItem();
				newItem.Tag = i.Value;
				newItem.Text = i.Value.PortNameA;
				newItem.Click += new System.EventHandler(startMenuItem_Click);
				newItem.Paint += new System.Windows.Forms.PaintEventHandler(startMenuItem_Paint);
				startMenuItem.DropDownItems.Add(newItem);

				newItem = new ToolStripMenuItem();
				newItem.Tag = i.Value;
				newItem.Text = i.Value.PortNameA;
				newItem.Click += new System.EventHandler(startMenuItem_Click);
				newItem.Paint += new System.Windows.Forms.PaintEventHandler(startMenuItem_Paint);
				startToolStripMenuItem.DropDownItems.Add(newItem);

				newItem = new ToolStripMenuItem();
				newItem.Tag = i.Value;
				newItem.Text = i.Value.PortNameA;
				newItem.Click += new System.EventHandler(stopMenuItem_Click);
				newItem.Paint += new System.Windows.Forms.PaintEventHandler(stopMenuItem_Paint);
				stopMenuItem.DropDownItems.Add(newItem);

				newItem = new ToolStripMenuItem();
				newItem.Tag = i.Value;
				newItem.Text = i.Value.PortNameA;
				newItem.Click += new System.EventHandler(stopMenuItem_Click);
				newItem.Paint += new System.Windows.Forms.PaintEventHandler(stopMenuItem_Paint);
				stopToolStripMenuItem.DropDownItems.Add(newItem);

				newItem = new ToolStripMenuItem();
				newItem.Tag = i.Value;
				newItem.Text = i.Value.PortNameA;
				newItem.Click += new System.EventHandler(removeMenuItem_Click);
				// The remove item reuses the start-item paint rule, so a port can be removed only
				// while its redirector is STOPPED or FAILED.
				newItem.Paint += new System.Windows.Forms.PaintEventHandler(startMenuItem_Paint);
				removeMenuItem.DropDownItems.Add(newItem);
			}

			// Remove items from the list box that no longer exist in the key/host dictionary
			for (int i = listBox.Items.Count - 1; i >= 0; i--) {
				// The loop runs backwards so RemoveAt does not shift items not yet visited. A
				// selected item that is about to go moves the selection to the previous index, or
				// to 0.
				if (!Redirector.List.ContainsValue((Redirector)listBox.Items[i])) {
					// feedback if removal of selected index is pending
					if (listBox.SelectedIndex == i) {
						listBox.SelectedIndex = i - 1 >= 0 ? i - 1 : 0;
					}
					// remove non-existing element
					listBox.Items.RemoveAt(i);
				}
			}
			listBox.EndUpdate();

			// Refresh tabs
			if (listBox.SelectedIndex < 0 && listBox.Items.Count > 0) {
				listBox.SelectedIndex = 0;
			}

			// Called directly so the interface combo box also lists any interface addresses stored
			// in the redirectors just loaded.
			NetworkChangedCallback(this, new EventArgs());

			// With no selection, only the "no ports" page and the Log page are shown. Otherwise
			// the order is Status, Settings, Device Webpage, Log, which puts the web page at index
			// 2, the index tabControl_SelectedIndexChanged checks. The Log page is added last in
			// both cases.
			Boolean empty = listBox.SelectedIndex < 0;
			removeAllMenuItem.Enabled = !empty;
			removeMenuItem.Enabled = !empty;

			if (empty) {
				// Clearing only detaches the pages; the page objects live in fields and are
				// re-added.
				tabControl.TabPages.Clear();
				tabControl.TabPages.Add(noPortsPage);
				comPortToolStripLabel.Text = "";
				deleteToolStripButton.Enabled = false;
			}
			else {
				tabControl.TabPages.Clear();
				tabControl.TabPages.Add(statusPage);
				tabControl.TabPages.Add(settingsPage);
				tabControl.TabPages.Add(webPage);
				SynchTabView();
			}
			tabControl.TabPages.Add(logPage);
		}

		private void SynchTabView() {
			var selectedRedirector = SelectedRedirector;
			// Called first so the enabled state of the settings groups and the Start/Stop/Remove
			// controls matches the current state before the fields are filled.
			UpdateRedirectorStatus(selectedRedirector, selectedRedirector.State);
			comPortToolStripLabel.Text = selectedRedirector.PortNameA;

			ipAddressLabel.Text = selectedRedirector.IpAddress;

			interfaceComboBoxHelper.Selected = selectedRedirector.EthernetInterface;
			ipAddressTextBox.Text = selectedRedirector.IpAddress;
			ipPortTextBox.Text = selectedRedirector.IpPort;

			rfc2217CheckBox.Checked = selectedRedirector.rfc2217Enabled;
			reconDelayComboBoxHelper.Selected = selectedRedirector.reconnectDelay;
			keepActiveComboBoxHelper.Selected = selectedRedirector.keepActiveTime;
			modeComboBoxHelper.Selected = selectedRedirector.operatingMode;
			connectModeComboBoxHelper.Selected = selectedRedirector.connectMode;
			connectMapComboBoxHelper.Selected = selectedRedirector.connectMap;

			redirectorStatusLabel.Text = stateLookupTable[selectedRedirector.State];

			// Setting Checked to a different value raises CheckedChanged. That handler saves the
			// redirector's settings, so selecting a port can trigger SaveSettings.
			autoStartCheckBox.Checked = selectedRedirector.autoStart;
		}

		#endregion

		#region Event Callbacks

		private void NetworkChangedCallback(object sender, EventArgs e) {
			// NetworkChange raises the event on a worker thread.
			if (InvokeRequired) {
				// Re-posts the call to the UI thread and returns at once; the posted call finds
				// InvokeRequired false and runs the body.
				BeginInvoke(new NetworkAddressChangedEventHandler(NetworkChangedCallback), new object[] { sender, e });
				return;
			}
			log.Debug("NetworkChangedCallback");
			UpdateStatusLine("Network configuration did change!");

			interfaceComboBox.BeginUpdate();
			// Remembered before Clear so the same interface can be reselected after the list is
			// rebuilt.
			string selectedInterface = interfaceComboBoxHelper.Selected;

			interfaceComboBoxHelper.Clear();
			interfaceComboBoxHelper.Add("", "Any");

			// Enumerate local interfaces and add them to the combo box
			foreach (NetworkInterface ifc in NetworkInterface.GetAllNetworkInterfaces()) {
				// Loopback adapters are skipped. Each remaining adapter contributes its first
				// unicast address as the value, shown as "name (address)". An adapter with no
				// unicast address throws ArgumentOutOfRangeException and is skipped.
				if (ifc.NetworkInterfaceType != NetworkInterfaceType.Loopback) {
					try {
						UnicastIPAddressInformation ipAddr = ifc.GetIPProperties().UnicastAddresses[0];
						interfaceComboBoxHelper.Update(ipAddr.Address.ToString(), string.Format("{0} ({1})", ifc.Name, ipAddr.Address));
					}
					catch (ArgumentOutOfRangeException) {
						// ignore exception on empty list
					}
				}
			}

			// Enumerate other possible values from existing Redirectors and add it to combo box
			foreach (KeyValuePair<string, Redirector> i in Redirector.List) {
				// An address stored in a redirector is offered even when no current adapter has
				// it, with the address as both value and text, so the saved setting can still be
				// shown.
				if (!string.IsNullOrEmpty(i.Value.EthernetInterface)) {
					interfaceComboBoxHelper.Update(i.Value.EthernetInterface, i.Value.EthernetInterface);
				}
			}

			if (selectedInterface != null) {
				interfaceComboBoxHelper.Selected = selectedInterface;
			}

			interfaceComboBox.EndUpdate();
		}

		/// <summary>
		/// Called from redirector process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="newState"></param>
		private void UpdateRedirectorStatus(Redirector sender, Redirector.Hub4ComState newState) {
			// The state-dependent UI updates only when sender is the selected redirector. Enable
			// is true only in STOPPED or FAILED: settings, Apply, Start and Remove become usable
			// and Stop is disabled. In CONNECTING, for example, the settings are locked and only
			// Stop is active.
			if (InvokeRequired) {
				BeginInvoke(new Redirector.UpdateStatus_Delegate(UpdateRedirectorStatus), new object[] { sender, newState });
				return;
			}
			Boolean enable;
			
			// update the display tab
			var selectedRedirector = SelectedRedirector;
			if (selectedRedirector.Equals(sender)) {
				try {
					redirectorStatusLabel.Text = stateLookupTable[newState];
					// The label text is lowercased for the status line, so CONNECTED reads
					// "connected".
					UpdateStatusLine(string.Format("Redirector {0} {1}", selectedRedirector.ToString(), redirectorStatusLabel.Text.ToLower()));
				}
				catch (KeyNotFoundException) {
					redirectorStatusLabel.Text = "???";
				}

				// set UI state
				enable = newState == Redirector.Hub4ComState.STOPPED || newState == Redirector.Hub4ComState.FAILED;
				connectionSettingsGroupBox.Enabled = enable;
				operatingModeGroupBox.Enabled = enable;
				applyButton.Enabled = enable;

				stopButton.Enabled = !enable;
				stopContextMenuItem.Enabled = !enable;
				startButton.Enabled = enable;
				startContextMenuItem.Enabled = enable;

				removeContextMenuItem.Enabled = enable;
				deleteToolStripButton.Enabled = enable;
			}

			// Invalidating the item's rectangle makes listBox_DrawItem repaint it with the icon
			// for the new state. IndexOf returns -1 for a redirector not in the list, and nothing
			// is redrawn.
			int index = listBox.Items.IndexOf(sender);
			if (index >= 0) {
				listBox.Invalidate(listBox.GetItemRectangle(index));
			}

			// update stop dialog form
			if (stopDialogForm != null && stopDialogForm.redirector.Equals(sender)) {
				if (sender.State == Redirector.Hub4ComState.STOPPED
					|| sender.State == Redirector.Hub4ComState.IDLE) {
					// Closing the dialog ends ShowDialog in the stop handler that opened it, which
					// then disposes it and clears the field.
					stopDialogForm.Close();
				}
			}
		}

		/// <summary>
		/// Called from com0com controller
		/// </summary>
		/// <param name="text"></param>
		private void UpdateCom0ComLog(string text) {
			// Re-posted to the UI thread, then written to the Log tab like redirector output.
			if (InvokeRequired) {
				BeginInvoke(new Com0ComController.UpdateLog_Delegate(UpdateCom0ComLog), new object[] { text });
				return;
			}
			AppendToLog(text);
		}

		/// <summary>
		/// Called from redirector process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="text"></param>
		private void UpdateRedirectorLog(Redirector sender, string text) {
			if (InvokeRequired) {
				BeginInvoke(new Redirector.UpdateLog_Delegate(UpdateRedirectorLog), new object[] { sender, text });
				return;
			}

			var selectedRedirector = SelectedRedirector;
			// Only the selected redirector's output reaches the log; lines from other redirectors
			// are not shown.
			if (selectedRedirector.Equals(sender)) {
				AppendToLog(text);
			}
		}
		#endregion

		#region UI Events Handler

		void statusTimer_Tick(object sender, EventArgs e) {
			statusLabel.Text = "";
		}

		private void listBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (listBox.SelectedIndex >= 0) {
				// Settings refresh only when an item is selected. The tab handler then runs for
				// every change, so the web page reloads for the newly selected port.
				SynchTabView();
			}
			tabControl_SelectedIndexChanged(sender, e);
		}

		// Port creation
		private void createButton_Click(object sender, EventArgs e) {
			var createPortDialog = new CreatePortDialog();
			DialogResult result = createPortDialog.ShowDialog(this);
			// Read before Dispose, because it is used after the dialog is gone.
			string portName = createPortDialog.PortName;
			createPortDialog.Dispose();
			// Repaints the form right away so the area under the closed dialog is redrawn before
			// the install dialog opens.
			Update();

			switch (result) {
				case DialogResult.OK:
					UpdateStatusLine(string.Format("Creating new port {0}...", portName), true);
					var installPortDialog = new InstallPortDialog(portName);
					installPortDialog.ShowDialog(this);
					Update();
					installPortDialog.Dispose();

					// update ui
					SynchListView();
					UpdateStatusLine(string.Format("New port {0} created.", portName));
					break;
			}
		}

		private void removeContextMenuItem_Click(object sender, EventArgs e) {
			// Check availability and lock port
			var portList = new List<int>();
			// Opening and closing the port succeeds only when nothing else holds it open. On
			// failure the user is told and nothing is removed.
			testSerialPort.PortName = listBox.SelectedItem.ToString();
			try {
				testSerialPort.Open();
				testSerialPort.Close();
			}
			catch {
				MessageBox.Show(string.Format("Port {0} is in use by another application!\n\n"
					+ "Close the other application first and try again.", testSerialPort.PortName),
					AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// RemovePortDialog takes an array of redirector indices; here it holds just the
			// selected one.
			portList.Add(SelectedRedirector.Index);

			UpdateStatusLine(string.Format("Removing port {0}...", listBox.SelectedItem.ToString()), true);
			var removePortDialog = new RemovePortDialog(portList.ToArray());
			removePortDialog.ShowDialog(this);
			removePortDialog.Dispose();
			// SelectedItem still names the removed port here, because the list box is only
			// resynchronized on the next line.
			UpdateStatusLine(string.Format("Port {0} removed.", listBox.SelectedItem.ToString()));

			// update ui
			SynchListView();
		}

		private void removeMenuItem_Click(object sender, EventArgs e) {
			var senderMenuItem = (ToolStripMenuItem)sender;

			// Check availability and lock port
			var portList = new List<int>();
			// The menu item text is the redirector's PortNameA, set in SynchListView, and is used
			// as the serial port name.
			testSerialPort.PortName = senderMenuItem.Text;
			try {
				testSerialPort.Open();
				testSerialPort.Close();
			}
			catch {
				MessageBox.Show(string.Format("Port {0} is in use by another application!\n\n"
					+ "Close the other application first and try again.", testSerialPort.PortName),
					AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			portList.Add(((Redirector)senderMenuItem.Tag).Index);

			UpdateStatusLine(string.Format("Removing port {0}...", senderMenuItem.Text), true);
			var removePortDialog = new RemovePortDialog(portList.ToArray());
			removePortDialog.ShowDialog(this);
			removePortDialog.Dispose();
			UpdateStatusLine(string.Format("Port {0} removed.", senderMenuItem.Text));

			// update ui
			SynchListView();
		}

		private void removeAllMenuItem_Click(object sender, EventArgs e) {
			// Check availability and lock ports
			var portList = new List<int>();
			// Every port is tested before any is removed, so the first busy port aborts the whole
			// removal.
			foreach (Redirector i in listBox.Items) {
				testSerialPort.PortName = i.ToString();
				try {
					testSerialPort.Open();
					testSerialPort.Close();
				}
				catch {
					MessageBox.Show(string.Format("Port {0} is in use by another application!\n\n"
						+ "Close the other application first and try again.", testSerialPort.PortName),
						AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				portList.Add(i.Index);
			}

			UpdateStatusLine("Removing ports...", true);
			var removePortDialog = new RemovePortDialog(portList.ToArray());
			removePortDialog.ShowDialog(this);
			removePortDialog.Dispose();
			UpdateStatusLine("Ports removed.");

			// update ui
			SynchListView();
		}

		private void refreshMenuItem_Click(object sender, EventArgs e) {
			UpdateStatusLine("Refreshed COM port list.");
			SynchListView();
		}

		private void exitMenuItem_Click(object sender, EventArgs e) {
			// The tray icon is hidden first so it does not linger after the process exits.
			systemTrayNotifyIcon.Visible = false;

			UpdateStatusLine("Stopping Redirector processes...", true);
			if (Redirector.IsCleanupRequired()) {
				var cleanupDialog = new CleanupDialog();
				cleanupDialog.ShowDialog();
				cleanupDialog.Dispose();
			}

			UpdateStatusLine("");
			// This exit is not a UserClosing close, so MainForm_FormClosing does not cancel it.
			Application.Exit();
		}

		private void aboutMenuItem_Click(object sender, EventArgs e) {
			var aboutBox = new AboutBox();
			aboutBox.ShowDialog(this);
			aboutBox.Dispose();
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e) {
			Help.ShowHelp(this, "ComManager.chm");
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				UpdateStatusLine("");
				// The browser is blanked on every tab change, so the device page stops loading
				// once the user leaves its tab.
				webBrowser.Navigate("about:blank");
			}
			catch {
				// ignore this exception
			}

			switch (tabControl.SelectedIndex) {
				// Index 2 is the Device Webpage tab only while ports exist, as laid out in
				// SynchListView. The URL is built from the settings text box, which may hold an
				// address not yet applied, and the page is then zoomed to 80.
				case 2:
					// Lets the tab switch paint before navigation starts.
					Application.DoEvents();
					try {
						webBrowser.Navigate("http://" + ipAddressTextBox.Text);
						UpdateStatusLine("http://" + ipAddressTextBox.Text, true);
						webBrowser.Zoom(80);
					}
					catch {
						// ignore this exception
					}
					break;
			}
		}

		private void applyButton_Click(object sender, EventArgs e) {
			var activeRedirector = SelectedRedirector;

			activeRedirector.EthernetInterface = interfaceComboBoxHelper.Selected;
			activeRedirector.IpAddress = ipAddressTextBox.Text;
			activeRedirector.IpPort = ipPortTextBox.Text;

			activeRedirector.rfc2217Enabled = rfc2217CheckBox.Checked;
			activeRedirector.reconnectDelay = reconDelayComboBoxHelper.Selected;
			activeRedirector.keepActiveTime = keepActiveComboBoxHelper.Selected;
			activeRedirector.operatingMode = modeComboBoxHelper.Selected;
			activeRedirector.connectMode = connectModeComboBoxHelper.Selected;
			activeRedirector.connectMap = connectMapComboBoxHelper.Selected;

			// Settings are saved before switching to the Status tab. That switch fires the tab
			// handler, and SynchTabView then reloads the controls from the saved values.
			activeRedirector.SaveSettings();
			tabControl.SelectedIndex = 0;
			SynchTabView();

			UpdateStatusLine(string.Format("Settings for Redirector {0} saved.", activeRedirector.ToString()));
		}

		private void autoStartCheckBox_CheckedChanged(object sender, EventArgs e) {
			var activeRedirector = SelectedRedirector;

			// Saved at once; this setting does not wait for Apply.
			activeRedirector.autoStart = autoStartCheckBox.Checked;
			activeRedirector.SaveSettings();

			UpdateStatusLine(string.Format("Autostart setting for Redirector {0} saved.", activeRedirector.ToString()));
		}

		private void startButton_Click(object sender, EventArgs e) {
			var activeRedirector = SelectedRedirector;
			// The two callbacks are handed to the redirector, which may call them from other
			// threads; hence the InvokeRequired checks in both.
			activeRedirector.Start(UpdateRedirectorStatus, UpdateRedirectorLog);
			UpdateStatusLine(string.Format("Redirector {0} started...", activeRedirector.ToString()));
		}

		private void startMenuItem_Click(object sender, EventArgs e) {
			var clickedMenuItem = (ToolStripMenuItem)sender;

			var activeRedirector = (Redirector)clickedMenuItem.Tag;

			activeRedirector.Start(UpdateRedirectorStatus, UpdateRedirectorLog);
			UpdateStatusLine(string.Format("Redirector {0} started...", activeRedirector.ToString()));
		}

		private void stopButton_Click(object sender, EventArgs e) {
			var activeRedirector = SelectedRedirector;
			// While connecting, the stop runs under a modal StopDialog that UpdateRedirectorStatus
			// closes on STOPPED or IDLE. In any other state StopRedir is called directly. The
			// "stopped" line is shown on both paths.
			if (activeRedirector.State == Redirector.Hub4ComState.CONNECTING) {
				UpdateStatusLine(string.Format("Stopping Redirector {0}...", activeRedirector.ToString()), true);
				stopDialogForm = new StopDialog(activeRedirector);
				stopDialogForm.ShowDialog(this);
				stopDialogForm.Dispose();
				stopDialogForm = null;
			}
			else {
				activeRedirector.StopRedir();
			}

			UpdateStatusLine(string.Format("Redirector {0} stopped.", activeRedirector.ToString()));
		}

		private void stopMenuItem_Click(object sender, EventArgs e) {
			var senderMenuItem = (ToolStripMenuItem)sender;

			var activeRedirector = (Redirector)senderMenuItem.Tag;
			if (activeRedirector.State == Redirector.Hub4ComState.CONNECTING) {
				UpdateStatusLine(string.Format("Stopping Redirector {0}...", activeRedirector.ToString()));
				stopDialogForm = new StopDialog(activeRedirector);
				stopDialogForm.ShowDialog(this);
				stopDialogForm.Dispose();
				stopDialogForm = null;
			}
			else {
				activeRedirector.StopRedir();
			}

			UpdateStatusLine(string.Format("Redirector {0} stopped.", activeRedirector.ToString()));
		}

		private void ipAddressLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			try {
				// The IE instance is created once and kept across clicks.
				if (internetExplorer == null) {
					internetExplorer = new InternetExplorerClass();
				}

				// Navigate takes its optional arguments by reference, so null locals stand in for
				// the flags, target frame, post data and headers.
				object empty = null;
				object target = null;
				object headers = null;
				object flags = null;

				try {
					UpdateStatusLine(string.Format("Launching Internet Explorer with URL http://{0} ...", ipAddressLabel.Text));
					Application.DoEvents();
					internetExplorer.Navigate("http://" + ipAddressLabel.Text, ref flags, ref target, ref headers, ref empty);
				}
				catch (COMException) {
					// When navigation throws a COMException, a new IE instance is created and
					// navigation is retried once. Any failure in the retry falls through to the
					// outer catch and its message box.
					internetExplorer = new InternetExplorerClass();
					empty = null;
					target = null;
					headers = null;
					flags = null;

					UpdateStatusLine(string.Format("Launching Internet Explorer with URL http://{0} ...", ipAddressLabel.Text));
					Application.DoEvents();
					internetExplorer.Navigate("http://" + ipAddressLabel.Text, ref flags, ref target, ref headers, ref empty);
				}
				internetExplorer.Visible = true;
			}
			catch {
				UpdateStatusLine("Failed launch Internet Explorer!");
				MessageBox.Show("Unable to launch Internet Explorer!", AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void modeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// Telnet modes enable keep-active and RFC 2217, and client modes enable the address,
			// reconnect delay and connect mode. TCP_SERVER disables all five, while TELNET_CLIENT
			// enables all five; the port box is never disabled here.
			Boolean tcpTelnetSettings = modeComboBoxHelper.Selected == Redirector.OperatingMode.TELNET_CLIENT
										|| modeComboBoxHelper.Selected == Redirector.OperatingMode.TELNET_SERVER;
			keepActiveComboBox.Enabled = tcpTelnetSettings;
			rfc2217CheckBox.Enabled = tcpTelnetSettings;

			Boolean tcpClientSettings = modeComboBoxHelper.Selected == Redirector.OperatingMode.TCP_CLIENT
										|| modeComboBoxHelper.Selected == Redirector.OperatingMode.TELNET_CLIENT;
			ipAddressTextBox.Enabled = tcpClientSettings;
			reconDelayComboBox.Enabled = tcpClientSettings;
			connectModeComboBox.Enabled = tcpClientSettings;
		}

		private void listBox_MouseDown(object sender, MouseEventArgs e) {
			// Only select item on right mouse click
			if (e.Button == MouseButtons.Right) {
				// A right click selects the item under the pointer first, so the context menu then
				// acts on it.
				int index = listBox.IndexFromPoint(e.X, e.Y);

				if (index >= 0 && index < listBox.Items.Count) {
					listBox.SelectedIndex = index;
				}
			}
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e) {
			// Only on right mouse click
			if (e.Button == MouseButtons.Right) {
				int index = listBox.IndexFromPoint(e.X, e.Y);

				// The menu is shown only when the click hits an item, not empty space.
				if (index >= 0 && index < listBox.Items.Count) {
					listBoxContextMenuStrip.Show(listBox, e.X, e.Y);
				}
			}
		}

		/// <summary>
		/// Fills the list and tabs before the window first appears.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e) {
			SynchListView();
		}

		private void MainForm_Shown(object sender, EventArgs e) {
			// Kill Redirector orphan processes which might have settings changed by previous instance of this gui
			if (Redirector.IsCleanupRequired()) {
				UpdateStatusLine("Killing orphaned Redirector processes...", true);
				var cleanupDialog = new CleanupDialog();
				cleanupDialog.ShowDialog();
				cleanupDialog.Dispose();
				UpdateStatusLine("");
			}

			// Autostart Redirectors
			foreach (KeyValuePair<string, Redirector> host in Redirector.List) {
				// Each redirector flagged for autostart is started with the same callbacks as a
				// manual start.
				if (host.Value.autoStart) {
					UpdateStatusLine("Autostarting Redirectors...");
					host.Value.Start(UpdateRedirectorStatus, UpdateRedirectorLog);
				}
			}
		}

		/// <summary>
		/// Form hiding instead of closing
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			// A user close is turned into a hide, and focus goes to the window handle recorded in
			// MainForm_Activated. Other close reasons, such as Application.Exit, proceed.
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				Hide();

				Win32.SetForegroundWindow(currentActiveWindow);
			}
		}

		private void startMenuItem_Paint(object sender, PaintEventArgs e) {
			var startItem = (ToolStripMenuItem)sender;
			Redirector.Hub4ComState state = ((Redirector)startItem.Tag).State;
			// Evaluated on each paint, so the submenus follow live state without being rebuilt.
			startItem.Enabled = state == Redirector.Hub4ComState.STOPPED || state == Redirector.Hub4ComState.FAILED;
		}

		private void stopMenuItem_Paint(object sender, PaintEventArgs e) {
			var stopItem = (ToolStripMenuItem)sender;
			Redirector.Hub4ComState state = ((Redirector)stopItem.Tag).State;
			// The reverse rule: Stop is enabled in every state except STOPPED and FAILED.
			stopItem.Enabled = !(state == Redirector.Hub4ComState.STOPPED || state == Redirector.Hub4ComState.FAILED);
		}

		private void listBox_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e) {
			Size size = e.Graphics.MeasureString("C", listBox.Font).ToSize();

			// With, say, a 13-pixel text height and a 32-pixel image, the item height is 10 + 13 +
			// 5 + 32 + 10 = 70. listBox_DrawItem places the image and text at the same offsets.
			e.ItemHeight = 10 + size.Height + 5 + listBoxImageList.ImageSize.Height + 10; // Top-margin + text-height + margin + image-height + bottom-margin
		}

		private void listBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
			int imageIndex;

			// Nothing to paint
			if (e.Index == -1) {
				return;
			}

			// Icon index follows the key order in listBoxImageList: 2 is porticon-green for
			// CONNECTED, 1 is porticon-yellow for IDLE and CONNECTING, and 0 is porticon-red for
			// every other state.
			switch (((Redirector)listBox.Items[e.Index]).State) {

				case Redirector.Hub4ComState.CONNECTED:
					imageIndex = 2;
					break;

				case Redirector.Hub4ComState.IDLE:
				case Redirector.Hub4ComState.CONNECTING:
					imageIndex = 1;
					break;

				default:
					imageIndex = 0;
					break;
			}

			// Check if this item has been selected
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
				// Outer cornerframe
				e.Graphics.DrawRectangle(
					Pens.White, e.Bounds.X, e.Bounds.Y,
					e.Bounds.Width - 1, e.Bounds.Height - 1);

				// Inner focus rectangle
				Rectangle bounds = e.Bounds;
				bounds.Inflate(-1, -1);
				// The Selected bit is cleared with XOR so DrawBackground fills with the given
				// custom colour instead of the system highlight. The fill covers the bounds inset
				// by one pixel, inside the white frame.
				var evt = new DrawItemEventArgs(e.Graphics, e.Font, bounds, e.Index,
					e.State ^ DrawItemState.Selected, e.ForeColor,
					Color.FromArgb(193, 210, 238));

				evt.DrawBackground();

				// Outer cornerframe
				bounds.Width -= 1;
				bounds.Height -= 1;
				using (var pen = new Pen(Color.FromArgb(49, 106, 197))) {
					e.Graphics.DrawRectangle(pen, bounds);
				}

			}
			else {
				e.DrawBackground();
			}

			// Draw text
			var sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;

			// Image goes above, so we need to move text down, so that it fits (this is the same thing windows does to check, if text fits into bounding area... Before drawing something
			// the measure item event is triggered and the height is set to a large value to make enough room for images
			var textBounds = e.Bounds;
			// The text moves down by the 10-pixel top margin, the image height and the 5-pixel
			// gap, matching listBox_MeasureItem. The image is centred horizontally: with a
			// 131-pixel-wide item and a 32-pixel image, (131 - 32) / 2 = 49.
			textBounds.Offset(0, 15 + listBoxImageList.ImageSize.Height);
			listBoxImageList.Draw(e.Graphics, ((e.Bounds.Width - listBoxImageList.ImageSize.Width) / 2), 10 + e.Bounds.Y, imageIndex);
			e.Graphics.DrawString(listBox.Items[e.Index].ToString(), e.Font, Brushes.Black, textBounds, sf);
			sf.Dispose();
			e.DrawFocusRectangle();
		}

		private void hideApplicationMenuItem_Click(object sender, EventArgs e) {
			Hide();
		}

		private void systemTrayNotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
			openToolStripMenuItem_Click(sender, e);
		}

		// Switch to COM Manager window
		private void openToolStripMenuItem_Click(object sender, EventArgs e) {
			log.DebugFormat("Win32.GetForegroundWindow()={0}", Win32.GetForegroundWindow());
			log.DebugFormat("openToolStripMenuItem_Click={0}", WindowState);

			// A minimized window is restored before showing. Otherwise a later minimize would not
			// raise Resize with a changed state, and the window could not be hidden again.
			if (WindowState == FormWindowState.Minimized) {
				WindowState = FormWindowState.Normal;
				Show();
			}

			if (!Visible) {
				Show();
			}
			// Brings the window to the front whether it was hidden, minimized or only behind
			// others.
			Activate();
		}

		private void MainForm_Activated(object sender, EventArgs e) {
			currentActiveWindow = Win32.GetForegroundWindow();
			log.DebugFormat("currentActiveWindow={0}", currentActiveWindow);
		}

		private void MainForm_Resize(object sender, EventArgs e) {
			log.DebugFormat("MainForm_Resize={0}", WindowState);

			// Minimizing hides the window, leaving only the tray icon; the tray's Open item or a
			// double-click brings it back.
			if (WindowState == FormWindowState.Minimized) {
				Hide();
			}
		}

		/// <summary>
		///		Overload of WndProc.  This method handles Microsoft Window's system messages.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m) {
			// An SC_CLOSE system command is answered here with a hide and never passed to
			// base.WndProc. That close therefore never reaches FormClosing, which handles the
			// remaining user-close paths the same way.
			const int WM_SYSCOMMAND = 0x112;
			const int SC_CLOSE = 0xF060;

			// Check for the WM_SYSCOMMAND message, then check for the SC_CLOSE command being wParam
			if (m.Msg == WM_SYSCOMMAND) {
				if (m.WParam.ToInt32() == SC_CLOSE) {
					// Write to the debug logger, so we know when this is getting fired.  It's just always good to have logger messages.
					log.DebugFormat(m.ToString());

					// Hide the form from view.
					Hide();

					// Mark the message as handled, so that Windows doesn't continue processing it.
					m.Result = IntPtr.Zero;
					return;
				}
			}

			// Otherwise, just process the message in the default manner.
			base.WndProc(ref m);
		}
		#endregion
	}
}
