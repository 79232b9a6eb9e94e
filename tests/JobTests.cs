/*
 * One test a job of shared/JOBS.md, through Form1's own handlers against the module stand-in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Project;
using Xunit;

/// <summary>
/// Every test gets the same Module instance from xUnit's class fixture and drives Form1 through its
/// own handlers. Each dialog a test opens is recorded in Dialogs.Seen, so the expected dialogs of a
/// test are listed in the order they appear.
/// </summary>
public class JobTests : IClassFixture<Module>
{
    /// <summary>
    /// Only two tests use this field directly: one restarts the module, and one reads the lines the
    /// module writes to Output.
    /// </summary>
    readonly Module module;

    public JobTests(Module module)
    {
        this.module = module;
    }

    /// <summary>
    /// These are the four send-history files, comboBoxTx0.txt to comboBoxTx3.txt, one for each send
    /// tab, kept next to the application. Tests that create them, or that make the form save them,
    /// delete them in a finally block so that later forms start with no history.
    /// </summary>
    static string[] HistoryFiles()
    {
        return Enumerable.Range(0, 4).Select(i => Path.Combine(Application.StartupPath, "comboBoxTx" + i + ".txt")).ToArray();
    }

    static void DeleteHistoryFiles()
    {
        foreach (string file in HistoryFiles())
            File.Delete(file);
    }

    [Fact]
    public void StartListsPortsAndLoadsHistories()
    {
        // Two lines go into each file so that the check below also proves the order is kept on
        // load: "tab i" comes first, then "older".
        string[] files = HistoryFiles();
        for (int i = 0; i < 4; i++)
            File.WriteAllLines(files[i], new[] { "tab" + i, "older" });
        try
        {
            using (Form1 form = Ui.NewForm())
            {
                var ports = form.Get<ComboBox>("cbxSerialPort").Items.Cast<string>().ToArray();
                // The list must equal GetPortNames exactly, in the same order, and must include
                // the module's port.
                Assert.Equal(SerialPort.GetPortNames(), ports);
                Assert.Contains(Module.Port, ports);
                for (int i = 0; i < 4; i++)
                    Assert.Equal(new[] { "tab" + i, "older" }, form.Get<ComboBox>("comboBoxTx" + i).Items.Cast<string>());
            }
        }
        finally
        {
            DeleteHistoryFiles();
        }
    }

    [Fact]
    public void OpenAndClosePort()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            var port = form.Get<SerialPort>("serialPort");
            var button = form.Get<Button>("buttonSerialControl");
            // A form from Ui.OpenForm is expected to have its port already open at 460800 baud, 8
            // data bits, no parity and one stop bit. The button then shows 关闭 on green.
            Assert.True(port.IsOpen);
            Assert.Equal(new object[] { 460800, 8, Parity.None, StopBits.One }, new object[] { port.BaudRate, port.DataBits, port.Parity, port.StopBits });
            Assert.Equal(new object[] { "关闭", Color.Green }, new object[] { button.Text, button.BackColor });

            form.Event("buttonSerialControl_Click");
            Assert.False(port.IsOpen);
            Assert.Equal(new object[] { "打开", Color.DarkRed }, new object[] { button.Text, button.BackColor });

            // With no port selected, opening fails. The port stays closed and exactly one 打开失败
            // dialog is recorded.
            form.Get<ComboBox>("cbxSerialPort").SelectedIndex = -1;
            form.Event("buttonSerialControl_Click");
            Assert.False(port.IsOpen);
            Assert.Equal(new[] { "打开失败" }, dialogs.Seen);
        }
    }

    [Fact]
    public void PortListFollowsPortsOnceASecond()
    {
        // The test creates this file and relies on GetPortNames listing the path once the file
        // exists.
        const string plugged = "/dev/ttyUSB8";
        using (Form1 form = Ui.NewForm())
        {
            var list = form.Get<ComboBox>("cbxSerialPort");
            list.SelectedItem = Module.Port;
            File.Create(plugged).Dispose();
            try
            {
                // The port list is still unchanged after 19 ticks and shows the new port on the
                // 20th tick. The selection stays on Module.Port through the refresh.
                form.Tick(19);
                Assert.DoesNotContain(plugged, list.Items.Cast<string>());
                form.Tick();
                Assert.Contains(plugged, list.Items.Cast<string>());
                Assert.Equal(Module.Port, list.SelectedItem);
            }
            finally
            {
                File.Delete(plugged);
            }
            // Another 20 ticks after the file is deleted, the list matches GetPortNames again, and
            // the selection is still kept.
            form.Tick(20);
            Assert.Equal(SerialPort.GetPortNames(), list.Items.Cast<string>());
            Assert.Equal(Module.Port, list.SelectedItem);
        }
    }

    [Fact]
    public void TabSyncWritesTabIndexIntoRegister13()
    {
        using (Form1 form = Ui.OpenForm())
        {
            // The tab sync keeps the bits above the tab index. On the 20-tick sync, 0x0015 becomes
            // 0x0010 with the starting tab, then 0x0012 once tab 2 is chosen.
            form.SetRegister(13, 0x0015);
            form.Tick(20);
            Assert.Equal(0x0010, form.Register(13));

            var tabs = form.Get<TabControl>("tabControl1");
            tabs.SelectedIndex = 2;
            Assert.Equal(0x0012, form.Register(13));

            // Before the module has started, the tab is not written.
            form.SetRegister(14, 0);
            tabs.SelectedIndex = 3;
            // Register 14 goes back to 1 afterwards, and tab 3 is still not written in, because
            // register 13 keeps 0x0012 from tab 2.
            form.SetRegister(14, 1);
            Assert.Equal(0x0012, form.Register(13));
        }
    }

    [Fact]
    public void SendAsciiAndHex()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            var port = form.Get<SerialPort>("serialPort");
            form.Get<TabControl>("tabControl1").SelectedIndex = 1;
            // The helper sends through the form's own port. It discards pending input first so
            // that only this send's echo is read, waits 200 ms, and then reads whatever has
            // arrived.
            Func<string, byte[]> send = text =>
            {
                port.DiscardInBuffer();
                form.Get<RichTextBox>("richTextBoxTx1").Text = text;
                form.Event("buttonSend_Click");
                Thread.Sleep(200);
                var echo = new byte[port.BytesToRead];
                if (echo.Length > 0)
                    port.Read(echo, 0, echo.Length);
                return echo;
            };
            // ASCII mode turns each "\n" into "\r\n", so "one\ntwo" goes out as 8 bytes. HEX mode
            // turns "41 42" into the bytes 0x41 0x42.
            Assert.Equal(Encoding.ASCII.GetBytes("one\r\ntwo"), send("one\ntwo"));
            form.Get<RadioButton>("radioButtonTxHEX").Checked = true;
            Assert.Equal(new byte[] { 0x41, 0x42 }, send("41 42"));
            // Empty text sends nothing and opens no dialog. "4G" is not hex, so it sends nothing
            // and opens the single 发送失败！ dialog.
            Assert.Empty(send(""));
            Assert.Empty(send("4G"));
            Assert.Equal(new[] { "发送失败！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void ReceiveShowsTextOrHex()
    {
        using (Form1 form = Ui.OpenForm())
        {
            var port = form.Get<SerialPort>("serialPort");
            var rx = form.Get<RichTextBox>("richTextBoxRx0");
            // Bytes written to the port come back from the module. They reach the receive box only
            // on the form's next tick.
            port.Write("hi");
            Thread.Sleep(200);
            form.Tick();
            Assert.Equal("hi", rx.Text);

            form.Get<RadioButton>("radioButtonRxHEX").Checked = true;
            form.Get<CheckBox>("checkBoxNewLine").Checked = true;
            // In HEX mode with new line checked, the new block starts on its own line after "hi".
            // Each byte shows as two hex digits and a space, and 0x0D is shown rather than acted
            // on.
            port.Write(new byte[] { 0x41, 0x0D }, 0, 2);
            Thread.Sleep(200);
            form.Tick();
            Assert.Equal("hi\n41 0D ", rx.Text);
        }
    }

    [Fact]
    public void SendHistoryIsKeptPickedWrappedAndSaved()
    {
        // This is 50 words joined by spaces, so the item is long enough to wrap and should measure
        // taller than a one-word item.
        string longText = string.Join(" ", Enumerable.Repeat("word", 50));
        try
        {
            using (Form1 form = Ui.OpenForm())
            {
                var tx = form.Get<RichTextBox>("richTextBoxTx0");
                var history = form.Get<ComboBox>("comboBoxTx0");
                Action<string> send = text =>
                {
                    tx.Text = text;
                    form.Event("buttonSend_Click");
                };
                // The history puts the newest entry first. The second "first" is not added again,
                // and neither the empty text nor "AT*DEVSNSET=1" is recorded. That gives 55
                // entries plus one "first", 56 in all, with no cap on the items in memory.
                for (int i = 0; i < 55; i++)
                    send("entry " + i);
                send("first");
                send("first");
                send("");
                send("AT*DEVSNSET=1");
                Assert.Equal(new[] { "first", "entry 54" }, history.Items.Cast<string>().Take(2));
                Assert.Equal(56, history.Items.Count);

                // Picking an entry puts its text back into the send box.
                history.SelectedIndex = 1;
                Assert.Equal("entry 54", tx.Text);

                // Two items are inserted directly. The text "a\b", a CRLF and "c\" checks that
                // backslashes and line breaks survive the save and reload. After both inserts, the
                // long text sits at index 1 and "first" at index 2, which are the two items
                // measured.
                history.Items.Insert(0, longText);
                history.Items.Insert(0, "a\\b\r\nc\\");
                using (Graphics g = form.CreateGraphics())
                {
                    var longItem = new MeasureItemEventArgs(g, 1, 0);
                    var shortItem = new MeasureItemEventArgs(g, 2, 0);
                    form.Call("ComboBoxTx0_MeasureItem", history, longItem);
                    form.Call("ComboBoxTx0_MeasureItem", history, shortItem);
                    Assert.True(longItem.ItemHeight > shortItem.ItemHeight);
                }
                // Closing the form saves the history. The 58 items in memory come back on reload
                // as only the first 50, in the same order.
                form.Close();
            }
            using (Form1 form = Ui.NewForm())
            {
                var items = form.Get<ComboBox>("comboBoxTx0").Items.Cast<string>().ToList();
                Assert.Equal(50, items.Count);
                Assert.Equal(new[] { "a\\b\r\nc\\", longText, "first", "entry 54" }, items.Take(4));
            }
        }
        finally
        {
            DeleteHistoryFiles();
        }
    }

    [Fact]
    public void DoubleClickClearsReceiveBoxOnlyOnOk()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.NewForm())
        {
            var rx = form.Get<RichTextBox>("richTextBoxRx2");
            rx.Text = "data";
            // Each double-click asks 是否清除显示. Cancel leaves the text, and OK clears it.
            dialogs.Answer = DialogResult.Cancel;
            form.Event("richTextBoxRx2_DoubleClick");
            Assert.Equal("data", rx.Text);
            dialogs.Answer = DialogResult.OK;
            form.Event("richTextBoxRx2_DoubleClick");
            Assert.Equal("", rx.Text);
            Assert.Equal(new[] { "是否清除显示", "是否清除显示" }, dialogs.Seen);
        }
    }

    [Fact]
    public void ReadSettingsFillsTheConfigTab()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            // A read made right after the port opens is refused with the starting-up message.
            // ReadSettings then performs the real read.
            form.Event("buttonParamRead_Click");
            Assert.Equal(new[] { "设备启动中，请等待！" }, dialogs.Seen);

            // Register 3 = 0x000A sets bit 1 (SBUS2) and bit 3 (USBNET), while bit 0 (SBUS1) and
            // bit 2 (SBUS3) stay clear. Register 5 = 3 selects UART2 baud index 3, and that box is
            // disabled while SBUS2 is set.
            form.SetRegister(3, 0x000A);
            form.SetRegister(5, 3);
            form.ReadSettings();
            Assert.Equal(Module.SerialNumber, form.Get<Label>("labelDevSN").Text);
            Assert.Equal(new[] { false, true, false, true }, new[] { "checkBoxSBUS1", "checkBoxSBUS2", "checkBoxSBUS3", "checkBoxUSBNET" }.Select(n => form.Get<CheckBox>(n).Checked));
            Assert.Equal(3, form.Get<ComboBox>("comboBoxUart2BPS").SelectedIndex);
            Assert.False(form.Get<ComboBox>("comboBoxUart2BPS").Enabled);
            Assert.True(form.Get<ComboBox>("comboBoxDeviceType").SelectedIndex >= 0);
            Assert.True(form.Get<ComboBox>("comboBoxTelemFreq").SelectedIndex >= 0);
            Assert.True(System.Net.IPAddress.TryParse(form.Get<TextBox>("textBoxTelemHostIP").Text, out _));
            Assert.True(System.Net.IPAddress.TryParse(form.Get<TextBox>("textBoxUartRIP").Text, out _));
            Assert.True(UInt16.TryParse(form.Get<TextBox>("textBoxUartLPT").Text, out _));
            Assert.Contains(form.Get<Button>("buttonCFUN").Text, new[] { "功放已开", "功放已关" });
            // The earlier refusal is the only dialog, so a successful read shows none.
            Assert.Single(dialogs.Seen);
        }
    }

    [Fact]
    public void DeviceTypeIsWrittenAndReadBack()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            form.ReadSettings();
            var box = form.Get<ComboBox>("comboBoxDeviceType");
            // There are three device types, and the index wraps. Each choice is written with a
            // success dialog, and CX677X_ParamRead reads it back.
            int next = (box.SelectedIndex + 1) % 3;
            box.SelectedIndex = next;
            form.Call("CX677X_ParamRead");
            Assert.Equal(next, box.SelectedIndex);

            // Once the port is closed, the next choice fails with 写入失败！.
            form.Event("buttonSerialControl_Click");
            box.SelectedIndex = (next + 1) % 3;
            Assert.Equal(new[] { "写入成功！", "写入失败！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void BandIsWrittenAndReadBack()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            form.ReadSettings();
            var box = form.Get<ComboBox>("comboBoxTelemFreq");
            int start = box.SelectedIndex;
            // The test steps through all three bands from the current one, wrapping, so it ends
            // back at the starting band.
            for (int i = 1; i <= 3; i++)
            {
                int index = (start + i) % 3;
                box.SelectedIndex = index;
                form.Call("CX677X_ParamRead");
                Assert.Equal(index, box.SelectedIndex);
            }
            Assert.Equal(new[] { "写入成功！", "写入成功！", "写入成功！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void PasswordIsWrittenAndReadBack()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            var box = form.Get<TextBox>("textBoxTelemPSWD");
            // Adding TickCount makes the value differ from any earlier run's, so a readback that
            // matches proves a fresh write.
            string password = "pw" + Environment.TickCount;
            box.Text = password;
            form.PressEnter("textBoxTelemPSWD_KeyPress");
            // Thirty-three characters are rejected with the too-long message, since at most 32 are
            // allowed. The readback still shows the first password.
            box.Text = new string('x', 33);
            form.PressEnter("textBoxTelemPSWD_KeyPress");
            form.ReadSettings();
            Assert.Equal(password, box.Text);
            Assert.Equal(new[] { "写入成功！", "密码过长，最多32个字符！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void HostAddressIsWrittenAndReadBack()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            var box = form.Get<TextBox>("textBoxTelemHostIP");
            string address = "192.0.2." + (Environment.TickCount & 0x7F);
            box.Text = address;
            form.PressEnter("textBoxTelemHostIP_KeyPress");
            box.Text = "not-an-address";
            form.PressEnter("textBoxTelemHostIP_KeyPress");
            form.ReadSettings();
            Assert.Equal(address, box.Text);
            Assert.Equal(new[] { "写入成功！", "无效IP地址！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void Uart1NetworkIsWrittenAndReadBack()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            var remote = form.Get<TextBox>("textBoxUartRIP");
            var remotePort = form.Get<TextBox>("textBoxUartRPT");
            var localPort = form.Get<TextBox>("textBoxUartLPT");
            // The remote port lies between 1000 and 5095. A single Enter in the remote address box
            // writes the address and both ports together.
            string port = (1000 + (Environment.TickCount & 0xFFF)).ToString();
            remote.Text = "192.0.2.9";
            remotePort.Text = port;
            localPort.Text = "7002";
            form.PressEnter("textBoxUartRIP_KeyPress");

            // First a bad address is rejected. Then a valid address is rejected because local port
            // 70000 is above 65535. Neither attempt replaces the first write, so the readback
            // shows the first values.
            remote.Text = "x";
            form.PressEnter("textBoxUartRIP_KeyPress");
            remote.Text = "192.0.2.10";
            localPort.Text = "70000";
            form.PressEnter("textBoxUartRIP_KeyPress");

            form.ReadSettings();
            Assert.Equal(new[] { "192.0.2.9", port, "7002" }, new[] { remote.Text, remotePort.Text, localPort.Text });
            Assert.Equal(new[] { "写入成功！", "无效IP地址！", "无效端口！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void BaudRatesGoToRegisters4To6()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            form.ReadSettings();
            for (int uart = 1; uart <= 3; uart++)
            {
                var box = form.Get<ComboBox>("comboBoxUart" + uart + "BPS");
                // There are six baud rates, and the index wraps. The box for UART n writes its
                // index as the raw value of register 3 + n, so UART1 goes to 4, UART2 to 5 and
                // UART3 to 6.
                int index = (box.SelectedIndex + 1) % 6;
                box.SelectedIndex = index;
                Assert.Equal(index, form.Register(3 + uart));
            }
            Assert.Equal(new[] { "写入成功！", "写入成功！", "写入成功！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void SbusAndUsbNetworkBitsKeepTheOthers()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            // Bit 4 survives every write in this sequence. SBUS2 adds bit 1, giving 0x12, and
            // USBNET adds bit 3, giving 0x1A. Clearing SBUS2 gives 0x18 and enables the UART2 baud
            // box again.
            form.SetRegister(3, 0x0010);
            form.ReadSettings();
            var baud2 = form.Get<ComboBox>("comboBoxUart2BPS");
            form.Get<CheckBox>("checkBoxSBUS2").Checked = true;
            Assert.Equal(0x0012, form.Register(3));
            Assert.False(baud2.Enabled);
            form.Get<CheckBox>("checkBoxUSBNET").Checked = true;
            Assert.Equal(0x001A, form.Register(3));
            form.Get<CheckBox>("checkBoxSBUS2").Checked = false;
            Assert.Equal(0x0018, form.Register(3));
            Assert.True(baud2.Enabled);
            Assert.Equal(new[] { "写入成功！", "写入成功！", "写入成功！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void AmplifierToggles()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.OpenForm())
        {
            form.ReadSettings();
            var button = form.Get<Button>("buttonCFUN");
            // The starting state is taken from the button's colour. The test then toggles it and
            // checks the readback confirms the new state.
            bool wasOn = button.BackColor == Color.Green;
            form.Event("buttonCFUN_Click");
            var turned = wasOn ? new object[] { "功放已关", Color.DarkRed } : new object[] { "功放已开", Color.Green };
            Assert.Equal(turned, new object[] { button.Text, button.BackColor });
            form.Call("CX677X_ParamRead");
            Assert.Equal(turned, new object[] { button.Text, button.BackColor });

            // With the port closed, the toggle fails with 操作失败！ and the button keeps its last
            // state.
            form.Event("buttonSerialControl_Click");
            form.Event("buttonCFUN_Click");
            Assert.Equal(turned, new object[] { button.Text, button.BackColor });
            Assert.Equal(new[] { "操作失败！" }, dialogs.Seen);
        }
    }

    [Fact]
    public void SavedSettingsSurviveTheModuleRestart()
    {
        using (var dialogs = new Dialogs())
        {
            int index;
            using (Form1 form = Ui.OpenForm())
            {
                form.ReadSettings();
                var box = form.Get<ComboBox>("comboBoxUart1BPS");
                index = (box.SelectedIndex + 1) % 6;
                box.SelectedIndex = index;
                // The baud change is written and then saved. A second save made after closing the
                // port fails with 参数保存失败. Dialogs spans both forms, so its list also holds the
                // second form's dialogs.
                form.Event("buttonParamSave_Click");
                form.Event("buttonSerialControl_Click");
                form.Event("buttonParamSave_Click");
            }
            // After the restart, the new form reads the saved baud index back from the module.
            module.Restart();
            using (Form1 form = Ui.OpenForm())
            {
                form.ReadSettings();
                Assert.Equal(index, form.Get<ComboBox>("comboBoxUart1BPS").SelectedIndex);
            }
            Assert.Equal(new[] { "写入成功！", "参数保存成功！", "参数保存失败" }, dialogs.Seen);
        }
    }

    [Fact]
    public void FirmwareUpdateWritesTheImage()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        var image = new byte[5000];
        new Random().NextBytes(image);
        // The name carries the load address in hex after "=". The name "app.bin" has no address,
        // and 0x00000100 is an address the module refuses.
        string file = Path.Combine(dir, "app=08004000.bin");
        File.WriteAllBytes(file, image);
        File.WriteAllBytes(Path.Combine(dir, "app.bin"), image);
        File.WriteAllBytes(Path.Combine(dir, "app=00000100.bin"), image);
        try
        {
            using (var dialogs = new Dialogs())
            using (Form1 form = Ui.OpenForm())
            {
                var label = form.Get<Label>("labelIAP");
                // The helper clicks the IAP button with the chosen file and then ticks while
                // iapStart is true, capped at 100 ticks. It records the label after each tick.
                Func<string, List<string>> update = name =>
                {
                    dialogs.File = Path.Combine(dir, name);
                    form.Event("buttonIAP_Click");
                    var shown = new List<string>();
                    for (int i = 0; i < 100 && form.Get<bool>("iapStart"); i++)
                    {
                        form.Tick();
                        shown.Add(label.Text);
                    }
                    return shown;
                };
                // A 5000-byte image runs as 1 handshake, 3 erases, 20 program steps and 1 check.
                // The erases land at 2048, 4096 and 6144 bytes: 2048*100/5000 = 40% and
                // 4096*100/5000 = 81%, then 100%. The first 256-byte block gives 25600/5000 = 5%.
                List<string> steps = update("app=08004000.bin");
                Assert.Equal("握手成功", steps[0]);
                Assert.Equal(new[] { "擦除:40%", "擦除:81%", "擦除:100%" }, steps.Skip(1).Take(3));
                Assert.Equal(new[] { "编程:5%", "编程:100%", "升级成功" }, new[] { steps[4], steps[steps.Count - 2], steps.Last() });
                Assert.True(form.Get<Button>("buttonIAP").Enabled);
                // The module's log must record the handshake's address and size. Output is read
                // under a lock on the list itself.
                lock (module.Output)
                    Assert.Contains(module.Output, line => line != null && line.StartsWith("IAP image at 0x08004000, 5000 bytes"));

                // The refused address stops the update after the handshake. The file without an
                // address never starts one and opens the single 固件错误！ dialog.
                Assert.Equal(new[] { "握手失败" }, update("app=00000100.bin"));
                Assert.Empty(update("app.bin"));
                Assert.Equal(new[] { "固件错误！" }, dialogs.Seen);
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void StatusMessageClosesItself()
    {
        using (var dialogs = new Dialogs())
        using (Form1 form = Ui.NewForm())
        {
            var clock = Stopwatch.StartNew();
            // MessageBoxShow is expected to close by itself, returning after 0.4 to 2.5 s with no
            // answer given. It still records its one dialog.
            form.Call("MessageBoxShow", "写入成功！");
            Assert.InRange(clock.ElapsedMilliseconds, 400, 2500);
            Assert.Equal(new[] { "写入成功！" }, dialogs.Seen);
        }
    }
}
