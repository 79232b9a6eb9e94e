/*
 * Drives a serial-connected radio module from one form, all on the UI thread. A 50 ms timer moves
 * traffic from the port into the receive box of the selected tab, keeps retrying the tab sync, and
 * drives a firmware update while iapStart is set. Settings travel two ways: AT text commands
 * (device type, band, password, addresses, amplifier) and register frames built and parsed by reg
 * (the debug-port bus mode and UART baud rates). Each exchange goes through Transfer, which clears
 * the input, writes, sleeps and then reads whatever reply has arrived. paramUpdateLock keeps the
 * change handlers from writing values back while a read fills the controls. Each tab keeps a send
 * history, loaded from text files next to the executable at start and saved again on close.
 */
using RegistersX;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Runtime.InteropServices;
using UserSpace;

namespace Project
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 close message, posted to the auto-closing message box by MessageBoxKillTimer_Tick.
        /// </summary>
        public const int WM_CLOSE = 0x0010;
        /// <summary>
        /// Size of rxBuffer and txBuffer, and the largest chunk timer1_Tick reads in one call.
        /// </summary>
        const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Whole firmware image loaded by buttonIAP_Click; it is passed with firmwareAddress and
        /// firmwareSize to iap.ActionLoop on every tick while iapStart is true.
        /// </summary>
        private byte[] firmware;
        /// <summary>
        /// FindWindow and PostMessage are used only to close the message box opened by
        /// MessageBoxShow.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Shared by every Transfer reply and by the timer's display reads. All callers run on the
        /// UI thread, and each one parses its reply before it returns.
        /// </summary>
        byte[] rxBuffer = new byte[BUFFER_SIZE];
        byte[] txBuffer = new byte[BUFFER_SIZE];
        /// <summary>
        /// Local mirror of the module's register table: RLinkRegistersRead fills reg.regTable, and
        /// callers store values in it before RLinkRegistersWrite sends them.
        /// </summary>
        Registers reg = new Registers();
        /// <summary>
        /// Set after a successful register read of the settings and cleared when the port is reset.
        /// </summary>
        private bool paramUpdated = false;
        /// <summary>
        /// True while code is filling the settings controls from the module, so their
        /// SelectedIndexChanged/CheckedChanged handlers return instead of sending the value
        /// straight back.
        /// </summary>
        private bool paramUpdateLock = false;
        /// <summary>
        /// Stays false until the module accepts a tab sync. While it is false, timer1_Tick retries
        /// the sync about once a second. SerialPortReset clears it, so a reopened port syncs again.
        /// </summary>
        private bool tabControlSync = false;
        private IAP iap = new IAP();
        private int firmwareAddress = 0;
        private int firmwareSize = 0;
        /// <summary>
        /// While true, every timer tick belongs to IAP_Handle, and received data is not drained or
        /// shown.
        /// </summary>
        private bool iapStart = false;
        /// <summary>
        /// Counts 50 ms ticks up to 20 (about 1 s). It serves the port-list refresh while the port
        /// is closed and the tab-sync retry while it is open.
        /// </summary>
        private int counter = 0;


        /// <summary>
        /// The controls must exist before SerialPortInit fills the port list and CommonInit loads
        /// the histories. The timer starts only after both are done.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            SerialPortInit();
            CommonInit();

            // 50 ms per tick, so the 20-tick counter in timer1_Tick gives about one second.
            timer1.Interval = 50;
            timer1.Enabled = true;
            this.FormClosing+= new FormClosingEventHandler(Form1_FormClosing);
        }

        /// <summary>
        /// One-shot timer: its first tick, about 500 ms later, tries to close the box that
        /// MessageBoxShow is about to open.
        /// </summary>
        private void StartMessageBoxKiller()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;  // 稍微延迟500毫秒以确保MessageBox已经显示出来
            timer.Tick += MessageBoxKillTimer_Tick;
            timer.Start();
        }

        /// <summary>
        /// This runs while MessageBox.Show is blocking, because the modal loop still dispatches
        /// timer messages. It looks for a top-level window captioned "提示" and posts WM_CLOSE to it.
        /// The timer stops after this first tick either way, so a box that is not found stays open
        /// until the user closes it.
        /// </summary>
        private void MessageBoxKillTimer_Tick(object sender, EventArgs e)
        {
            IntPtr handle = FindWindow(null, "提示");
            if (handle != IntPtr.Zero)
            {
                PostMessage(handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
            ((System.Windows.Forms.Timer)sender).Stop();
        }

        /// <summary>
        /// The killer is started before Show because Show does not return until the box is closed.
        /// Status messages therefore vanish by themselves after about half a second.
        /// </summary>
        private void MessageBoxShow(string str)
        {
            StartMessageBoxKiller();
            MessageBox.Show(str, "提示");
        }

        protected override void WndProc(ref Message m)
        {
            // 处理消息，使用base.WndProc(m)
            base.WndProc(ref m);
        }

        /// <summary>
        /// 转义：把当前项中的反斜杠和换行做字符串替换：
        ///     "\\" → "\\\\"
        ///     "\r" → "\\¬r"
        ///     "\n" → "\\¬n"
        /// </summary>
        private string EscapeItem(string src)
        {
            // Null gives an empty string. Each escaped entry fits on one line, because
            // StreamReader.ReadLine would split an entry at a raw \r or \n.
            if (src == null) return "";
            // 先把所有 "\" 替换成 "\\"
            string tmp = src.Replace("\\", "\\\\");
            // 再把换行和回车替换掉
            tmp = tmp.Replace("\r", "\\¬r");
            // Example: "AT\r\nX" becomes "AT\¬r\¬nX". That is one line in the file, and
            // UnEscapeItem turns it back into "AT\r\nX".
            tmp = tmp.Replace("\n", "\\¬n");
            return tmp;
        }

        /// <summary>
        /// 反转义：把写入时的转义序列还原，按以下顺序做替换：
        ///     "\\¬n" → "\n"
        ///     "\\¬r" → "\r"
        ///     "\\\\" → "\\"
        /// </summary>
        private string UnEscapeItem(string src)
        {
            // Reverses EscapeItem: line breaks are restored first, and doubled backslashes are
            // halved last. Null gives an empty string.
            if (src == null) return "";
            // 逆序做替换：
            // 1) 把 "\¬n" 变回真正的换行 '\n'
            string tmp = src.Replace("\\¬n", "\n");
            // 2) 把 "\¬r" 变回真正的回车 '\r'
            tmp = tmp.Replace("\\¬r", "\r");
            // 3) 最后把双反斜杠 "\\" 还原为单个反斜杠 "\"
            tmp = tmp.Replace("\\\\", "\\");
            return tmp;
        }

        /// <summary>
        /// Rewrites the four history files next to the executable as UTF-8, with one escaped entry
        /// per line. Each file keeps at most the first 50 items, which are the newest because sends
        /// insert at index 0. FileMode.Create truncates the old contents. An I/O exception silently
        /// skips the remaining files, and the form still closes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 构造数据文件的完整路径
            string filePath0 = Path.Combine(Application.StartupPath, "comboBoxTx0.txt");
            string filePath1 = Path.Combine(Application.StartupPath, "comboBoxTx1.txt");
            string filePath2 = Path.Combine(Application.StartupPath, "comboBoxTx2.txt");
            string filePath3 = Path.Combine(Application.StartupPath, "comboBoxTx3.txt");
            try
            {
                // 1) 写 comboBoxTx0 的元素
                using (FileStream fs0 = new FileStream(filePath0, FileMode.Create, FileAccess.Write))
                using (StreamWriter sw0 = new StreamWriter(fs0, Encoding.UTF8))
                {
                    int count0 = 0;
                    foreach (object item in comboBoxTx0.Items)
                    {
                        // The count goes up even for an item whose ToString is null, so at most 50
                        // items are examined, not 50 written.
                        if (count0 >= 50) break;
                        string rawText = item?.ToString();
                        if (rawText != null)
                        {
                            // 转义后写入，以便后续换行、反斜杠都能完整保留
                            string escaped = EscapeItem(rawText);
                            sw0.WriteLine(escaped);
                        }
                        count0++;
                    }
                }

                // 2) 写 comboBoxTx1 的元素
                using (FileStream fs1 = new FileStream(filePath1, FileMode.Create, FileAccess.Write))
                using (StreamWriter sw1 = new StreamWriter(fs1, Encoding.UTF8))
                {
                    int count1 = 0;
                    foreach (object item in comboBoxTx1.Items)
                    {
                        if (count1 >= 50) break;
                        string rawText = item?.ToString();
                        if (rawText != null)
                        {
                            // 转义后写入，以便后续换行、反斜杠都能完整保留
                            string escaped = EscapeItem(rawText);
                            sw1.WriteLine(escaped);
                        }
                        count1++;
                    }
                }

                // 3) 写 comboBoxTx2 的元素
                using (FileStream fs2 = new FileStream(filePath2, FileMode.Create, FileAccess.Write))
                using (StreamWriter sw2 = new StreamWriter(fs2, Encoding.UTF8))
                {
                    int count2 = 0;
                    foreach (object item in comboBoxTx2.Items)
                    {
                        if (count2 >= 50) break;
                        string rawText = item?.ToString();
                        if (rawText != null)
                        {
                            // 转义后写入，以便后续换行、反斜杠都能完整保留
                            string escaped = EscapeItem(rawText);
                            sw2.WriteLine(escaped);
                        }
                        count2++;
                    }
                }

                // 4) 写 comboBoxTx3 的元素
                using (FileStream fs3 = new FileStream(filePath3, FileMode.Create, FileAccess.Write))
                using (StreamWriter sw3 = new StreamWriter(fs3, Encoding.UTF8))
                {
                    int count3 = 0;
                    foreach (object item in comboBoxTx3.Items)
                    {
                        if (count3 >= 50) break;
                        string rawText = item?.ToString();
                        if (rawText != null)
                        {
                            // 转义后写入，以便后续换行、反斜杠都能完整保留
                            string escaped = EscapeItem(rawText);
                            sw3.WriteLine(escaped);
                        }
                        count3++;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// OwnerDrawVariable makes each history box call MeasureItem per item, so long or
        /// multi-line commands get taller rows. The drop-down is 450 px wide and is wrapped against
        /// that width.
        /// </summary>
        private void CommonInit()
        {
            comboBoxTx0.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxTx0.DropDownWidth = 450;
            comboBoxTx1.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxTx1.DropDownWidth = 450;
            comboBoxTx2.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxTx2.DropDownWidth = 450;
            comboBoxTx3.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxTx3.DropDownWidth = 450;

            // 订阅 MeasureItem 和 DrawItem 事件
            comboBoxTx0.MeasureItem += ComboBoxTx0_MeasureItem;
            comboBoxTx0.DrawItem += ComboBoxTx0_DrawItem;
            comboBoxTx1.MeasureItem += ComboBoxTx1_MeasureItem;
            comboBoxTx1.DrawItem += ComboBoxTx1_DrawItem;
            comboBoxTx2.MeasureItem += ComboBoxTx2_MeasureItem;
            comboBoxTx2.DrawItem += ComboBoxTx2_DrawItem;
            comboBoxTx3.MeasureItem += ComboBoxTx3_MeasureItem;
            comboBoxTx3.DrawItem += ComboBoxTx3_DrawItem;

            // FileMode.OpenOrCreate creates an empty file on the first run, so the reader returns
            // no lines and the history starts empty instead of throwing. Any exception ends
            // loading for all files still unread.
            try
            {
                // 构造数据文件的完整路径
                string filePath0 = Path.Combine(Application.StartupPath, "comboBoxTx0.txt");
                string filePath1 = Path.Combine(Application.StartupPath, "comboBoxTx1.txt");
                string filePath2 = Path.Combine(Application.StartupPath, "comboBoxTx2.txt");
                string filePath3 = Path.Combine(Application.StartupPath, "comboBoxTx3.txt");

                // 清空现有的项
                comboBoxTx1.Items.Clear();
                comboBoxTx2.Items.Clear();
                comboBoxTx3.Items.Clear();

                // 打开文件进行读取（先读 UTF-8，后面反转义时要用同样的方式写回去）
                using (FileStream fileStream0 = new FileStream(filePath0, FileMode.OpenOrCreate, FileAccess.Read))
                using (StreamReader reader0 = new StreamReader(fileStream0, Encoding.UTF8))
                {
                    string line;
                    int count = 0;
                    // Each stored line is unescaped back to its original text. Loading stops after
                    // 50 entries, the same cap used on save.
                    while ((line = reader0.ReadLine()) != null)
                    {
                        // 反转义后再添加到 ComboBox
                        string displayText = UnEscapeItem(line);
                        comboBoxTx0.Items.Add(displayText);
                        count++;
                        if (count >= 50) break;
                    }
                }

                // 打开文件进行读取（先读 UTF-8，后面反转义时要用同样的方式写回去）
                using (FileStream fileStream1 = new FileStream(filePath1, FileMode.OpenOrCreate, FileAccess.Read))
                using (StreamReader reader1 = new StreamReader(fileStream1, Encoding.UTF8))
                {
                    string line;
                    int count = 0;
                    while ((line = reader1.ReadLine()) != null)
                    {
                        // 反转义后再添加到 ComboBox
                        string displayText = UnEscapeItem(line);
                        comboBoxTx1.Items.Add(displayText);
                        count++;
                        if (count >= 50) break;
                    }
                }
                // 打开文件进行读取（先读 UTF-8，后面反转义时要用同样的方式写回去）
                using (FileStream fileStream2 = new FileStream(filePath2, FileMode.OpenOrCreate, FileAccess.Read))
                using (StreamReader reader2 = new StreamReader(fileStream2, Encoding.UTF8))
                {
                    string line;
                    int count = 0;
                    while ((line = reader2.ReadLine()) != null)
                    {
                        // 反转义后再添加到 ComboBox
                        string displayText = UnEscapeItem(line);
                        comboBoxTx2.Items.Add(displayText);
                        count++;
                        if (count >= 50) break;
                    }
                }

                // 打开文件进行读取（先读 UTF-8，后面反转义时要用同样的方式写回去）
                using (FileStream fileStream3 = new FileStream(filePath3, FileMode.OpenOrCreate, FileAccess.Read))
                using (StreamReader reader3 = new StreamReader(fileStream3, Encoding.UTF8))
                {
                    string line;
                    int count = 0;
                    while ((line = reader3.ReadLine()) != null)
                    {
                        // 反转义后再添加到 ComboBox
                        string displayText = UnEscapeItem(line);
                        comboBoxTx3.Items.Add(displayText);
                        count++;
                        if (count >= 50) break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The 500 ms timeouts apply to the direct Read/Write calls in Transfer, timer1_Tick and
        /// buttonSend_Click. The first port found is selected.
        /// </summary>
        private void SerialPortInit()
        {
            serialPort.ReadTimeout = 500;
            serialPort.WriteTimeout = 500;

            string[] ArrayPortName = SerialPort.GetPortNames();
            foreach (string item in ArrayPortName)
            {
                cbxSerialPort.Items.Add(item);
            }
            if (cbxSerialPort.Items.Count > 0)
                cbxSerialPort.SelectedIndex = 0;
        }

        /// <summary>
        /// Called on close, after a failed open, and about once a second while the port is closed.
        /// It closes the port and clears both sync flags, so the next open forces a fresh tab sync
        /// and settings load.
        /// </summary>
        private void SerialPortReset()
        {
            try
            {
                paramUpdated = false;
                tabControlSync = false;
                serialPort.Close();
                buttonSerialControl.Text = "打开";
                buttonSerialControl.BackColor = Color.DarkRed;
                // The lists are compared as concatenated names. For example, items COM3, COM5 give
                // "COM3COM5"; if the system now reports only COM3, the strings differ and the list
                // is rebuilt. A change in order also counts as a change.
                string portNameNow = "";
                foreach (var item in cbxSerialPort.Items)
                    portNameNow += item;

                string portNameFuture = "";
                String[] ArrayPortName = SerialPort.GetPortNames();
                foreach (string item in ArrayPortName)
                    portNameFuture += item;

                if (portNameNow != portNameFuture)
                {
                    // The rebuilt list keeps the previous selection if that port still exists, and
                    // otherwise selects the first port. With no ports, nothing is selected.
                    string selectedPort = "";
                    if (cbxSerialPort.SelectedItem != null)
                        selectedPort = cbxSerialPort.SelectedItem.ToString();
                 
                    cbxSerialPort.Items.Clear();
                    cbxSerialPort.SelectedIndex = -1;
                    for (int i = 0; i < ArrayPortName.Length; i++)
                    {
                        cbxSerialPort.Items.Add(ArrayPortName[i]);
                        if (ArrayPortName[i] == selectedPort)
                            cbxSerialPort.SelectedIndex = i;
                    }
                    if ((ArrayPortName.Length != 0) && (cbxSerialPort.SelectedIndex == -1))
                        cbxSerialPort.SelectedIndex = 0;
                }
            }
            catch
            { }
        }


        /// <summary>
        /// One button toggles open and close. Failure to open resets the controls and reports the
        /// error.
        /// </summary>
        private void buttonSerialControl_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen == false)
            {
                try
                {
                    // Fixed settings: 460800 baud, 8 data bits, no parity, 1 stop bit. With no
                    // port selected, SelectedItem is null, the call throws, and the catch branch
                    // runs.
                    serialPort.PortName = cbxSerialPort.SelectedItem.ToString();
                    serialPort.BaudRate = 460800;
                    serialPort.DataBits = 8;
                    serialPort.Parity = Parity.None; //无奇偶检验位
                    serialPort.StopBits = StopBits.One; //一个停止位
                    serialPort.Open();

                    buttonSerialControl.Text = "关闭";
                    buttonSerialControl.BackColor = Color.Green;
                }
                catch
                {
                    SerialPortReset();
                    MessageBox.Show("打开失败");
                }
            }
            else
            {
                SerialPortReset();
            }
        }

        /// <summary>
        /// One blocking request/response on the UI thread. It returns the number of reply bytes in
        /// rx, and 0 means failure to every caller.
        /// </summary>
        int Transfer(byte[] tx, int txn, int delay, byte[] rx, int rxn)
        {
            try
            {
                // Stale unsolicited bytes are dropped first, so the reply starts at rx[0] where
                // the parsers and fixed offsets expect it.
                serialPort.DiscardInBuffer();
                serialPort.Write(tx, 0, txn);
                System.Threading.Thread.Sleep(delay);

                // Gives 0 when fewer than rxn bytes arrived within delay ms. Otherwise it reads
                // every byte available, which may be more than rxn. Any exception, such as a
                // closed port or a timeout, also gives 0.
                if (serialPort.BytesToRead >= rxn)
                    return serialPort.Read(rx, 0, serialPort.BytesToRead);
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sends 'number' registers starting at address with the write command. Callers store the
        /// values in reg.regTable beforehand. Waits 30 ms for a reply of at least 6 bytes, and
        /// returns true only when reg.RLinkParse accepts the reply and it is a write response.
        /// </summary>
        bool RLinkRegistersWrite(UInt16 address, int number)
        {
            Registers.RLink rlink = new Registers.RLink();
            int txn = reg.RLinkPack(txBuffer, (byte)Registers.RLINK.RLINK_WRITE, address, (byte)number);
            int rxn = Transfer(txBuffer, txn, 30, rxBuffer, 6);
            if (reg.RLinkParse(ref rlink, rxBuffer, rxn))
            {
                if (rlink.cmd() == (byte)Registers.RLINK.RLINK_WRITE_RSP)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Requests 'number' registers with the read command and waits for number*2+6 bytes; for
        /// example, 13 registers need 32 bytes. On a read response, each returned word is copied
        /// into reg.regTable from the reply's own address upward, so the local table mirrors the
        /// module.
        /// </summary>
        bool RLinkRegistersRead(UInt16 address, int number)
        {
            Registers.RLink rlink = new Registers.RLink();
            int txn = reg.RLinkPack(txBuffer, (byte)Registers.RLINK.RLINK_READ, address, (byte)number);
            int rxn = Transfer(txBuffer, txn, 30, rxBuffer, number * 2 + 6);
            if (reg.RLinkParse(ref rlink, rxBuffer, rxn))
            {
                if (rlink.cmd() == (byte)Registers.RLINK.RLINK_READ_RSP)
                {
                    for (int i = 0; i < rlink.number; i++)
                    {
                        int addr = rlink.address() + i;
                        reg.regTable[addr] = rlink.data[i];
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Formats one received chunk and appends it to the receive box of the selected tab.
        /// </summary>
        void PrintRxText(byte[] buffer, int length)
        {
            string s = "";
            // Hex mode writes two digits and a space per byte: bytes 0x41 0x0D give "41 0D ".
            // ASCII mode turns bytes above 0x7F into '?'.
            if (radioButtonRxHEX.Checked)
            {
                for (int i = 0; i < length; i++)
                {
                    s += buffer[i].ToString("X2") + " ";
                }
            }
            else
            {
                s += Encoding.ASCII.GetString(buffer, 0, length);
            }

            // Only tabs 0–3 have a receive box. Data read while the config tab (index 4) is open
            // is drained but not shown.
            if (tabControl1.SelectedIndex == 0)
            {
                if (checkBoxNewLine.Checked)
                    richTextBoxRx0.AppendText("\n");
                richTextBoxRx0.AppendText(s);
                richTextBoxRx0.ScrollToCaret();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (checkBoxNewLine.Checked)
                    richTextBoxRx1.AppendText("\n");
                richTextBoxRx1.AppendText(s);
                richTextBoxRx1.ScrollToCaret();
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (checkBoxNewLine.Checked)
                    richTextBoxRx2.AppendText("\n");
                richTextBoxRx2.AppendText(s);
                richTextBoxRx2.ScrollToCaret();
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (checkBoxNewLine.Checked)
                    richTextBoxRx3.AppendText("\n");
                richTextBoxRx3.AppendText(s);
                richTextBoxRx3.ScrollToCaret();
            }
        }

        /// <summary>
        /// Runs one step of the update per timer tick and turns the returned code into the label
        /// text.
        /// </summary>
        void IAP_Handle()
        {
            //返回低8位表示状态，高24bit表示值
            int status = iap.ActionLoop(ref serialPort, 0xFF, firmware, firmwareAddress, firmwareSize);

            // Negative codes are failures. Each one ends the update and re-enables the button so
            // another file can be chosen.
            if (status == -1 || status == -2)
            {
                labelIAP.Text = "握手失败";
                labelIAP.ForeColor = Color.Red;
                iapStart = false;
                buttonIAP.Enabled = true;
            }
            else if (status == -3)
            {
                labelIAP.Text = "擦除失败";
                labelIAP.ForeColor = Color.Red;
                iapStart = false;
                buttonIAP.Enabled = true;

            }
            else if (status == -4)
            {
                labelIAP.Text = "编程错误";
                labelIAP.ForeColor = Color.Red;
                iapStart = false;
                buttonIAP.Enabled = true;

            }
            else if (status == -5)
            {
                labelIAP.Text = "固件校验错误";
                labelIAP.ForeColor = Color.Red;
                iapStart = false;
                buttonIAP.Enabled = true;
            }

            // The low 8 bits hold the state and the rest a value. Negatives cannot reach the
            // branches below: -1 & 0xFF is 255 and -3 & 0xFF is 253. Example: 0x3204 gives value
            // 0x32 = 50 and state 4, shown as "编程:50%".
            int value = status >> 8;
            status &= 0xFF;
            // States 1–4 only update the label. State 5 ends the update the same way as a failure,
            // but in green.
            if (status == 1 || status == 2)
            {
                labelIAP.Text = "握手成功";
                labelIAP.ForeColor = Color.Black;
            }
            else if (status == 3)
            {
                labelIAP.Text = "擦除:" + value.ToString() + "%";
                labelIAP.ForeColor = Color.Black;
            }
            else if (status == 4)
            {
                labelIAP.Text = "编程:" + value.ToString() + "%";
                labelIAP.ForeColor = Color.Black;
            }
            else if (status == 5)
            {
                labelIAP.Text = "升级成功";
                labelIAP.ForeColor = Color.Green;
                iapStart = false;
                buttonIAP.Enabled = true;
            }
        }

        /// <summary>
        /// Queries the AT settings one after another, each with a 100 ms wait, so the UI blocks for
        /// at least 600 ms. The lock stops the control handlers from writing the values back as
        /// they are filled in.
        /// </summary>
        private void CX677X_ParamRead()
        {
            paramUpdateLock = true;
            try
            {
                // The reply prefix "\r\n^DDTC: " is 9 characters long, so rxBuffer[9] is the first
                // digit. For example, byte 0x31 ('1') selects index 1.
                byte[] tx = Encoding.Default.GetBytes("AT^DDTC?\r\n");
                int rxn = Transfer(tx, tx.Length, 100, rxBuffer, 8);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);
                    if (str.StartsWith("\r\n^DDTC: "))
                    {
                        comboBoxDeviceType.SelectedIndex = rxBuffer[9] - 0x30;
                    }
                }
                // The prefix "\r\n^DAOCNDI: " is 12 characters long, and the next 4 are parsed as
                // hex: "0400" gives 1024 and index 0, "0004" gives 4 and index 1, and anything
                // else gives index 2. These are the values comboBoxTelemFreq_SelectedIndexChanged
                // writes.
                tx = Encoding.Default.GetBytes("AT^DAOCNDI?\r\n");
                rxn = Transfer(tx, tx.Length, 100, rxBuffer, 12);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);
                    if (str.StartsWith("\r\n^DAOCNDI: "))
                    {
                        UInt16 band = System.Convert.ToUInt16(str.Substring(12, 4), 16);
                        if (band == 1024)
                        {
                            comboBoxTelemFreq.SelectedIndex = 0;
                        }
                        else if (band == 4)
                        {
                            comboBoxTelemFreq.SelectedIndex = 1;
                        }
                        else
                        {
                            comboBoxTelemFreq.SelectedIndex = 2;
                        }
                    }
                }
                // The password comes back as hex digits between quotes, two per byte: "616263"
                // gives bytes 61 62 63, decoded as "abc". A final odd digit is dropped by Length /
                // 2.
                tx = Encoding.Default.GetBytes("AT^DAPI?\r\n");
                rxn = Transfer(tx, tx.Length, 100, rxBuffer, 8);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);
                    if (str.StartsWith("\r\n^DAPI: \""))
                    {
                        string[] strSplit = str.Split('"');
                        string pswd = strSplit[1];
                        // 每两个字符转换为一个字节
                        byte[] byteArray = Enumerable.Range(0, pswd.Length / 2)
                                                    .Select(i => Convert.ToByte(pswd.Substring(i * 2, 2), 16))
                                                    .ToArray();
                        textBoxTelemPSWD.Text = Encoding.Default.GetString(byteArray);
                    }
                }
                // The reply must begin with interface 2; the first quoted field is taken as the
                // address.
                tx = Encoding.Default.GetBytes("AT^NETIFCFG?\r\n");
                rxn = Transfer(tx, tx.Length, 100, rxBuffer, 14);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                    if (str.StartsWith("\r\n^NETIFCFG: 2,"))
                    {
                        string[] strSplit = str.Split('"');
                        textBoxTelemHostIP.Text = strSplit[1];
                    }
                }
                // Comma fields match the AT^UARTIP1 write format: field 4 is the local port, field
                // 6 the remote port, and field 7 the quoted remote address. The reply prefix stays
                // inside field 0.
                tx = Encoding.Default.GetBytes("AT^UARTIP1?\r\n");
                rxn = Transfer(tx, tx.Length, 100, rxBuffer, 12);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                    if (str.StartsWith("\r\n^UARTIP1:"))
                    {
                        string[] strSplit = str.Split(',');
                        textBoxUartRIP.Text = strSplit[7].Split('"')[1];
                        textBoxUartRPT.Text = strSplit[6];
                        textBoxUartLPT.Text = strSplit[4];
                    }
                }
                // rxBuffer[9] follows the 9-character prefix "\r\n+CFUN: ". A '1' means on. The
                // button colour set here is also the state that buttonCFUN_Click reads.
                tx = Encoding.Default.GetBytes("AT+CFUN?\r\n");
                rxn = Transfer(tx, tx.Length, 100, rxBuffer, 10);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                    if (str.StartsWith("\r\n+CFUN: "))
                    {
                        if (rxBuffer[9] == 0x31)
                        {
                            buttonCFUN.BackColor = Color.Green;
                            buttonCFUN.Text = "功放已开";
                        }
                        else
                        {
                            buttonCFUN.BackColor = Color.DarkRed;
                            buttonCFUN.Text = "功放已关";
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached even after an exception, which skips the remaining queries, so the lock
            // never stays set.
            paramUpdateLock = false;
        }

        /// <summary>
        /// Reads registers 0–12 and fills the serial number, bus mode and baud controls. The lock
        /// is taken only after a successful read.
        /// </summary>
        private void RLinkParamRead()
        {
            try
            {
                if (RLinkRegistersRead(0, 13))
                {
                    paramUpdateLock = true;
                    // The serial number starts at register 1, is read as 32 bits, and is shown as
                    // 8 hex digits.
                    UInt32 devSN = reg.Reg32Read(1);
                    labelDevSN.Text = devSN.ToString("X8");

                    // Register 3 is a bit field: bits 0–2 set SBUS on UART1–3, and bit 3 sets the
                    // USB network option. For example, 0x0005 checks SBUS1 and SBUS3. A UART in
                    // SBUS mode has its baud box disabled.
                    UInt16 sbusConfig = reg.regTable[3];
                    checkBoxSBUS1.Checked = ((sbusConfig >> 0) & 1) != 0;
                    checkBoxSBUS2.Checked = ((sbusConfig >> 1) & 1) != 0;
                    checkBoxSBUS3.Checked = ((sbusConfig >> 2) & 1) != 0;
                    comboBoxUart1BPS.Enabled = !checkBoxSBUS1.Checked;
                    comboBoxUart2BPS.Enabled = !checkBoxSBUS2.Checked;
                    comboBoxUart3BPS.Enabled = !checkBoxSBUS3.Checked;
                    checkBoxUSBNET.Checked = ((sbusConfig >> 3) & 1) != 0;

                    // Registers 4–6 hold indices into the 9600…230400 list; for example, 4 selects
                    // 115200. A value above 5 throws, and the catch leaves the remaining controls
                    // unchanged.
                    comboBoxUart1BPS.SelectedIndex = reg.regTable[4];
                    comboBoxUart2BPS.SelectedIndex = reg.regTable[5];
                    comboBoxUart3BPS.SelectedIndex = reg.regTable[6];
                    paramUpdated = true;
                }
            }
            catch
            {
            }
            paramUpdateLock = false;
        }




        /// <summary>
        /// Runs every 50 ms and owns all traffic that is not a request/response.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(serialPort.IsOpen == false)
            {
                // While closed, the port list is refreshed every 20 ticks (about 1 s) so plugged
                // or unplugged adapters show up.
                if (++counter >= 20)
                {
                    counter = 0;
                    SerialPortReset();
                }
                return;
            }
            try
            {
                // During an update the port is left to iap, so no receive draining takes bytes
                // from its replies.
                if (iapStart == true)
                {
                    IAP_Handle();
                    return;
                }
                // Every ~1 s, until a sync succeeds, the selected tab is pushed to the module.
                if (++counter >= 20)
                {
                    counter = 0;
                    //同步页面切换
                    if(tabControlSync==false)
                        tabControl1_SelectedIndexChanged(tabControl1, EventArgs.Empty);
                }
                // Drains everything pending in chunks of up to 1024 bytes. The new-line option
                // adds a break per chunk, not per message from the device.
                while (serialPort.BytesToRead > 0)
                {
                    int length = serialPort.BytesToRead;
                    if (length > BUFFER_SIZE)
                        length = BUFFER_SIZE;
                    serialPort.Read(rxBuffer, 0, length);
                    PrintRxText(rxBuffer, length);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called both when the tab changes and by timer1_Tick. It reads registers 13–14 and acts
        /// only when bit 0 of register 14 is set, the same bit buttonParamRead_Click checks before
        /// reading.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControlSync = false;
            if (RLinkRegistersRead(13, 2))
            {
                if ((reg.Reg16Read(14) & 1) != 0)
                {
                    // The low 3 bits of register 13 take the tab index and the other bits are
                    // kept. For example, 0x0013 on tab 2 becomes 0x0010 | 2 = 0x0012.
                    // tabControlSync is set only when the module confirms the write, so
                    // timer1_Tick retries a failed one.
                    int channel = reg.Reg16Read(13);
                    channel &= ~0x7;
                    channel |= tabControl1.SelectedIndex;
                    reg.Reg16Write(13, (ushort)channel);
                    tabControlSync = RLinkRegistersWrite(13, 1);
                    // This tests the local copy just written, so it is true exactly when the
                    // selected tab is index 4, the config tab. That tab then loads both the AT and
                    // the register settings.
                    if ((reg.Reg16Read(13) & 0x7) == 4)
                    {
                        //从配置页加载参数
                        CX677X_ParamRead();
                        RLinkParamRead();
                    }
                }
            }         
        }

        /// <summary>
        /// Checks the register 14 value cached by the last sync read; no new read is made.
        /// </summary>
        private void buttonParamRead_Click(object sender, EventArgs e)
        {
            if((reg.Reg16Read(14) & 1) == 0)
            {
                MessageBox.Show("设备启动中，请等待！");
                return;
            }
            CX677X_ParamRead();
            RLinkParamRead();
        }

        //保存参数
        private void buttonParamSave_Click(object sender, EventArgs e)
        {
            // Sends reg.RLinkPack's control frame with arguments 0x02, 0x00, then waits 300
            // ms. Only a write response counts as success.
            Registers.RLink rlink = new Registers.RLink();
            int txn = reg.RLinkPack(txBuffer, (byte)Registers.RLINK.RLINK_CONTROL, 0x02, 0x00);
            int rxn = Transfer(txBuffer, txn, 300, rxBuffer, 6);
            if (reg.RLinkParse(ref rlink, rxBuffer, rxn))
            {
                if (rlink.cmd() == (byte)Registers.RLINK.RLINK_WRITE_RSP)
                {
                    MessageBoxShow("参数保存成功！");
                    return;
                }
            }
            MessageBoxShow("参数保存失败");
        }



        //修改设备类型
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the lock is set. The index is sent as a digit, the reverse of the read
            // in CX677X_ParamRead. Success needs a reply of at least 4 bytes that contains
            // "\r\nOK\r\n".
            if (paramUpdateLock == true)
                return;
            string txStr = "AT^DDTC=" + comboBoxDeviceType.SelectedIndex.ToString() + "\r\n";
            byte[] tx = Encoding.Default.GetBytes(txStr);
            int rxn = Transfer(tx, tx.Length, 50, rxBuffer, 4);
            if (rxn > 0)
            {
                string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                if (str.Contains("\r\nOK\r\n"))
                {
                    MessageBoxShow("写入成功！");
                    return;
                }
            }
            MessageBoxShow("写入失败！");
        }
        //修改设备频段
        private void comboBoxTelemFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three strings are the values CX677X_ParamRead maps back to indices 0, 1 and 2.
            if (paramUpdateLock == true)
                return;
            string param = "";
            if (comboBoxTelemFreq.SelectedIndex == 0)
            {
                param = "0400,0400";
            }
            else if (comboBoxTelemFreq.SelectedIndex == 1)
            {
                param = "0004,0004";
            }
            else if (comboBoxTelemFreq.SelectedIndex == 2)
            {
                param = "0404,0404";
            }
            string txStr = "AT^DAOCNDI=" + param + "\r\n";
            byte[] tx = Encoding.Default.GetBytes(txStr);
            int rxn = Transfer(tx, tx.Length, 50, rxBuffer, 4);
            if (rxn > 0)
            {
                string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                if (str.Contains("\r\nOK\r\n"))
                {
                    MessageBoxShow("写入成功！");
                    return;
                }
            }
            MessageBoxShow("写入失败！");
        }

        //修改远程密码
        private void textBoxTelemPSWD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter. The 32 limit counts characters, not bytes. The text is sent as
            // hex digits of its Encoding.Default bytes: "abc" gives "61-62-63" from BitConverter,
            // then "616263".
            if (e.KeyChar != '\r')
                return;
            try
            {
                if(textBoxTelemPSWD.Text.Length>32)
                {
                    MessageBoxShow("密码过长，最多32个字符！");
                    return;
                }
                byte[] pswdBytes = Encoding.Default.GetBytes(textBoxTelemPSWD.Text);
                // 将字节数组转换为十六进制字符串
                var pswd = BitConverter.ToString(pswdBytes).Replace("-", "");

                string txStr = "AT^DAPI=\"" + pswd + "\"\r\n";

                byte[] tx = Encoding.Default.GetBytes(txStr);
                int rxn = Transfer(tx, tx.Length, 50, rxBuffer, 4);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                    if (str.Contains("\r\nOK\r\n"))
                    {
                        MessageBoxShow("写入成功！");
                        return;
                    }
                }
                MessageBoxShow("写入失败！");
            }
            catch
            {
                MessageBoxShow("参数错误！");
            }
            return;
        }
        //修改本机地址
        private void textBoxTelemHostIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter. IPAddress.TryParse rejects malformed text before sending, and
            // the reply gets 1500 ms.
            if (e.KeyChar != '\r')
                return;
            try
            {
                System.Net.IPAddress ipAddress;
                //检查提交地址是否有效
                if (!System.Net.IPAddress.TryParse(textBoxTelemHostIP.Text, out ipAddress))
                {
                    MessageBoxShow("无效IP地址！");
                    return;
                }

                string txStr = "AT^NETIFCFG=2,\"" + textBoxTelemHostIP.Text + "\"\r\n";

                byte[] tx = Encoding.Default.GetBytes(txStr);
                int rxn = Transfer(tx, tx.Length, 1500, rxBuffer, 4);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                    if (str.Contains("\r\nOK\r\n"))
                    {
                        MessageBoxShow("写入成功！");
                        return;
                    }
                }
                MessageBoxShow("写入失败！");
            }
            catch
            {
                MessageBoxShow("参数错误！");
            }
        }
        //修改远程地址
        private void textBoxUartRIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same handler serves the remote-address, remote-port and local-port boxes, so
            // Enter in any of them sends all three together. Ports must parse as 0–65535; for
            // example, "70000" is rejected.
            if (e.KeyChar != '\r')
                return;
            try
            {
                System.Net.IPAddress ipAddress;
                //检查提交地址是否有效
                if (!System.Net.IPAddress.TryParse(textBoxUartRIP.Text, out ipAddress))
                {
                    MessageBoxShow("无效IP地址！");
                    return;
                }
                UInt16 localPort, remotePort;
                //检查端口是否有效
                if (!UInt16.TryParse(textBoxUartLPT.Text, out localPort) || !UInt16.TryParse(textBoxUartRPT.Text, out remotePort))
                {
                    MessageBoxShow("无效端口！");
                    return;
                }

                string txStr = "AT^UARTIP1=\"B921600\",0,1,1," + localPort.ToString() + ",\"0.0.0.0\"," + remotePort.ToString() + ",\"" + textBoxUartRIP.Text + "\"\r\n";
                byte[] tx = Encoding.Default.GetBytes(txStr);
                int rxn = Transfer(tx, tx.Length, 1500, rxBuffer, 4);
                if (rxn > 0)
                {
                    string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                    if (str.Contains("\r\nOK\r\n"))
                    {
                        MessageBoxShow("写入成功！");
                        return;
                    }
                }
                MessageBoxShow("写入失败！");
            }
            catch
            {
                MessageBoxShow("参数错误！");
            }
        }

        /// <summary>
        /// The index is stored in the register mirror first, because RLinkRegistersWrite sends
        /// register 4 from reg.regTable. The same pattern covers registers 5 and 6 below.
        /// </summary>
        private void comboBoxUart1BPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == true)
                return;
            try
            {
                reg.regTable[4] = (UInt16)comboBoxUart1BPS.SelectedIndex;
                if (RLinkRegistersWrite(4, 1) == true)
                    MessageBoxShow("写入成功！");
                else
                    MessageBoxShow("写入失败！");
            }
            catch
            {
                MessageBoxShow("参数错误！");
            }
        }

        private void comboBoxUart2BPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == true)
                return;
            try
            {
                reg.regTable[5] = (UInt16)comboBoxUart2BPS.SelectedIndex;
                if (RLinkRegistersWrite(5, 1) == true)
                    MessageBoxShow("写入成功！");
                else
                    MessageBoxShow("写入失败！");
            }
            catch
            {
                MessageBoxShow("参数错误！");
            }
        }

        private void comboBoxUart3BPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == true)
                return;
            try
            {
                reg.regTable[6] = (UInt16)comboBoxUart3BPS.SelectedIndex;
                if (RLinkRegistersWrite(6, 1) == true)
                    MessageBoxShow("写入成功！");
                else
                    MessageBoxShow("写入失败！");
            }
            catch
            {
                MessageBoxShow("参数错误！");
            }
        }

        /// <summary>
        /// Shared by all four check boxes. It starts from the cached register 3, so unrelated bits
        /// are kept. For example, 0x0010 with SBUS2 and USB checked becomes 0x001A.
        /// </summary>
        private void checkBoxConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == true)
                return;
            try
            {
                UInt16 config = reg.regTable[3];
                if (checkBoxSBUS1.Checked)
                    config |= (UInt16)(1U << 0);
                else
                    config &= unchecked((UInt16)~(1U << 0));
                if (checkBoxSBUS2.Checked)
                    config |= (UInt16)(1U << 1);
                else
                    config &= unchecked((UInt16)~(1U << 1));
                if (checkBoxSBUS3.Checked)
                    config |= (UInt16)(1U << 2);
                else
                    config &= unchecked((UInt16)~(1U << 2));
                if (checkBoxUSBNET.Checked)
                    config |= (UInt16)(1U << 3);
                else
                    config &= unchecked((UInt16)~(1U << 3));
                reg.regTable[3] = config;
                // The baud boxes follow the SBUS state only after the module accepts the write. On
                // failure, the mirror already holds the new bits.
                if (RLinkRegistersWrite(3, 1) == true)
                {
                    MessageBoxShow("写入成功！");
                    comboBoxUart1BPS.Enabled = !checkBoxSBUS1.Checked;
                    comboBoxUart2BPS.Enabled = !checkBoxSBUS2.Checked;
                    comboBoxUart3BPS.Enabled = !checkBoxSBUS3.Checked;
                }
                else
                    MessageBoxShow("写入失败！");
            }
            catch
            {
                MessageBoxShow("参数错误！");
            }
        }

        /// <summary>
        /// Shared by all four send buttons, and acts on the selected tab.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            
            try
            {
                string txText="";
                if(tabControl1.SelectedIndex == 0)
                {
                    // The text goes to the top of the history unless it is empty, equals the
                    // newest entry, or contains "AT*DEVSNSET". Selecting index 0 fires
                    // comboBoxTx0_SelectedIndexChanged, which writes the same text back into the
                    // box.
                    txText = richTextBoxTx0.Text;
                    // 去重后再添加
                    if (txText != ""
                        && (comboBoxTx0.Items.Count == 0 || comboBoxTx0.Items[0].ToString() != txText)
                        && !txText.Contains("AT*DEVSNSET")
                        )
                    {
                        comboBoxTx0.Items.Insert(0, txText);
                        comboBoxTx0.SelectedIndex = 0;
                    }
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    txText = richTextBoxTx1.Text;
                    // 去重后再添加
                    if (txText != ""
                        && (comboBoxTx1.Items.Count == 0 || comboBoxTx1.Items[0].ToString() != txText)
                        && !txText.Contains("AT*DEVSNSET")
                        )
                    {
                        comboBoxTx1.Items.Insert(0, txText);
                        comboBoxTx1.SelectedIndex = 0;
                    }
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    txText = richTextBoxTx2.Text;
                    // 去重后再添加
                    if (txText != ""
                        && (comboBoxTx2.Items.Count == 0 || comboBoxTx2.Items[0].ToString() != txText)
                        && !txText.Contains("AT*DEVSNSET")
                        )
                    {
                        comboBoxTx2.Items.Insert(0, txText);
                        comboBoxTx2.SelectedIndex = 0;
                    }
                }
                else if (tabControl1.SelectedIndex == 3)
                {
                    txText = richTextBoxTx3.Text;
                    // 去重后再添加
                    if (txText != ""
                        && (comboBoxTx3.Items.Count == 0 || comboBoxTx3.Items[0].ToString() != txText)
                        && !txText.Contains("AT*DEVSNSET")
                        )
                    {
                        comboBoxTx3.Items.Insert(0, txText);
                        comboBoxTx3.SelectedIndex = 0;
                    }
                }
                // The config tab (index 4) leaves txText empty, so nothing is sent.
                if (txText == "")
                    return;
                if (radioButtonTxHEX.Checked)
                {
                    // Spaces are removed and a final odd digit is dropped: "41 42 4" becomes
                    // "41424", length 4 is used, and bytes 0x41 0x42 are sent. Invalid hex throws
                    // and is reported as a failed send.
                    txText = txText.Replace(" ", "");
                    int len = txText.Length / 2 * 2;
                    byte[] tx = new byte[len / 2];
                    for (int i = 0; i < len; i += 2)
                    {
                        tx[i / 2] = System.Convert.ToByte(txText.Substring(i, 2), 16);
                    }
                    serialPort.Write(tx, 0, tx.Length);
                }
                else
                {
                    // RichTextBox stores line breaks as \n, so they are widened to CRLF. ASCII
                    // encoding sends characters above 0x7F as '?'.
                    txText = txText.Replace("\n", "\r\n");
                    byte[] tx = Encoding.ASCII.GetBytes(txText);
                    serialPort.Write(tx, 0, tx.Length);
                }
            }
            catch
            {
                MessageBoxShow("发送失败！");
            }
        }


        #region 发送历史 ComboBox（ComboBoxTx0 ~ ComboBoxTx3） 自动换行

        //判断combobox是否换行
        private void ComboBoxTx0_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // The width is 450 − 8 = 442 px, so long commands wrap. Adding 6 px gives a 3 px
            // margin above and below the text.
            if (e.Index < 0 || e.Index >= comboBoxTx0.Items.Count)
                return;

            string itemText = comboBoxTx0.Items[e.Index].ToString();

            // 使用 comboBoxTx0 的下拉列表宽度计算文本需要的高度
            var measured = TextRenderer.MeasureText(
                itemText,
                comboBoxTx0.Font,
                new Size(comboBoxTx0.DropDownWidth - 8, int.MaxValue),
                TextFormatFlags.WordBreak);

            // 给项高度留出上下各 3 像素的边距
            e.ItemHeight = measured.Height + 6;
        }

        //绘制换行后的项
        private void ComboBoxTx0_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The text is drawn 3 px inside the bounds, matching the 6 px added in MeasureItem.
            if (e.Index < 0 || e.Index >= comboBoxTx0.Items.Count)
                return;

            // 绘制背景（支持高亮 / 普通 / 禁用状态）
            e.DrawBackground();

            // 取出文本
            string itemText = comboBoxTx0.Items[e.Index].ToString();

            // 使用带 WordBreak 的格式绘制文本
            TextRenderer.DrawText(
                e.Graphics,
                itemText,
                comboBoxTx0.Font,
                new Rectangle(
                    e.Bounds.X + 3,
                    e.Bounds.Y + 3,
                    e.Bounds.Width - 6,
                    e.Bounds.Height - 6),
                e.ForeColor,
                TextFormatFlags.WordBreak);

            // 绘制焦点框
            e.DrawFocusRectangle();
        }

        // 选中项时，让富文本框内容跟着选中项改变
        private void comboBoxTx0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a history entry copies it into the edit box for sending.
            richTextBoxTx0.Text = comboBoxTx0.SelectedItem.ToString();
        }

        // RichText 里的文本被修改后，字体重置为 Consolas 10.8 号
        private void richTextBoxTx0_TextChanged(object sender, EventArgs e)
        {
            // Resets the font after each change, so pasted rich text does not keep its own
            // formatting.
            richTextBoxTx0.Font = new Font("Consolas", 10.8f);
        }

        //判断combobox是否换行
        private void ComboBoxTx1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx1.Items.Count)
                return;

            string itemText = comboBoxTx1.Items[e.Index].ToString();

            // 使用 comboBoxTx1 的下拉列表宽度计算文本需要的高度
            var measured = TextRenderer.MeasureText(
                itemText,
                comboBoxTx1.Font,
                new Size(comboBoxTx1.DropDownWidth - 8, int.MaxValue),
                TextFormatFlags.WordBreak);

            // 给项高度留出上下各 3 像素的边距
            e.ItemHeight = measured.Height + 6;
        }

        //绘制换行后的项
        private void ComboBoxTx1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx1.Items.Count)
                return;

            // 绘制背景（支持高亮 / 普通 / 禁用状态）
            e.DrawBackground();

            // 取出文本
            string itemText = comboBoxTx1.Items[e.Index].ToString();

            // 使用带 WordBreak 的格式绘制文本
            TextRenderer.DrawText(
                e.Graphics,
                itemText,
                comboBoxTx1.Font,
                new Rectangle(
                    e.Bounds.X + 3,
                    e.Bounds.Y + 3,
                    e.Bounds.Width - 6,
                    e.Bounds.Height - 6),
                e.ForeColor,
                TextFormatFlags.WordBreak);

            // 绘制焦点框
            e.DrawFocusRectangle();
        }

        // 选中项时，让富文本框内容跟着选中项改变
        private void comboBoxTx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as for tab 0: the chosen entry goes into UART1's edit box.
            richTextBoxTx1.Text = comboBoxTx1.SelectedItem.ToString();
        }

        // RichText 里的文本被修改后，字体重置为 Consolas 10.8 号
        private void richTextBoxTx1_TextChanged(object sender, EventArgs e)
        {
            richTextBoxTx1.Font = new Font("Consolas", 10.8f);
        }

        // 判断 comboBoxTx2 某项文本是否需要换行，并给它分配足够的 ItemHeight
        private void ComboBoxTx2_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx2.Items.Count)
                return;

            // 获取当前要显示的文本
            string itemText = comboBoxTx2.Items[e.Index].ToString();

            // 使用下拉列表宽度 - 左右边距，先算出文本在该宽度下所需的大小。
            // 这里减去 8 像素留出左右各 4 像素的边距。
            var measured = TextRenderer.MeasureText(
                itemText,
                comboBoxTx2.Font,
                new Size(comboBoxTx2.DropDownWidth - 8, int.MaxValue),
                TextFormatFlags.WordBreak);

            // 给文本高度再加上 6（上下各留 3 像素边距）
            e.ItemHeight = measured.Height + 6;
        }

        // 自绘 comboBoxTx2 的下拉项，实现真正的换行
        private void ComboBoxTx2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx2.Items.Count)
                return;

            // 绘制整个项的背景（包括高亮、非高亮、禁用状态下的背景）
            e.DrawBackground();

            // 取出当前项的文本
            string itemText = comboBoxTx2.Items[e.Index].ToString();

            // 用带 WordBreak 的格式绘制文本，允许它根据行宽自动换行
            TextRenderer.DrawText(
                e.Graphics,
                itemText,
                comboBoxTx2.Font,
                new Rectangle(
                    e.Bounds.X + 3,            // 左边距 3px
                    e.Bounds.Y + 3,            // 上边距 3px
                    e.Bounds.Width - 6,        // 宽度可用部分：扣除左右各 3px
                    e.Bounds.Height - 6),      // 高度可用部分：扣除上下各 3px
                e.ForeColor,                  // 文本使用当前高亮/非高亮的前景色
                TextFormatFlags.WordBreak);  // 这个格式让长文本自动换行

            // 绘制焦点框（如果该项有键盘焦点，画出虚线框）
            e.DrawFocusRectangle();
        }

        // 选中项改变事件，让多行文本同时显示到 richTextBoxTx2 里
        private void comboBoxTx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 仍旧保持为用户点击后，将富文本框内容设置为该下拉项文本
            richTextBoxTx2.Text = comboBoxTx2.SelectedItem.ToString();
        }

        // 让 richTextBoxTx2 的字体保持 Consolas 10.8 号，防止用户修改字体后变形
        private void richTextBoxTx2_TextChanged(object sender, EventArgs e)
        {
            richTextBoxTx2.Font = new Font("Consolas", 10.8f);
        }

        /// <summary>
        /// Same measuring as the other history boxes: wrap at DropDownWidth − 8 and add 6 px.
        /// </summary>
        private void ComboBoxTx3_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx3.Items.Count)
                return;

            string itemText = comboBoxTx3.Items[e.Index].ToString();

            var measured = TextRenderer.MeasureText(
                itemText,
                comboBoxTx3.Font,
                new Size(comboBoxTx3.DropDownWidth - 8, int.MaxValue),
                TextFormatFlags.WordBreak);

            e.ItemHeight = measured.Height + 6;
        }

        /// <summary>
        /// Same drawing as the other history boxes: background, wrapped text inset 3 px, then the
        /// focus frame.
        /// </summary>
        private void ComboBoxTx3_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx3.Items.Count)
                return;

            e.DrawBackground();
            string itemText = comboBoxTx3.Items[e.Index].ToString();

            TextRenderer.DrawText(
                e.Graphics,
                itemText,
                comboBoxTx3.Font,
                new Rectangle(
                    e.Bounds.X + 3,
                    e.Bounds.Y + 3,
                    e.Bounds.Width - 6,
                    e.Bounds.Height - 6),
                e.ForeColor,
                TextFormatFlags.WordBreak);

            e.DrawFocusRectangle();
        }

        private void comboBoxTx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxTx3.Text = comboBoxTx3.SelectedItem.ToString();
        }

        private void richTextBoxTx3_TextChanged(object sender, EventArgs e)
        {
            richTextBoxTx3.Font = new Font("Consolas", 10.8f);
        }

        #endregion

        //双击上层清除显示
        private void richTextBoxRx0_DoubleClick(object sender, EventArgs e)
        {
            // 清除 richTextBoxRx 的内容
            // Asks for confirmation before clearing, because a double-click can happen by
            // accident.
            var result = MessageBox.Show("是否清除显示", "确认信息", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
                richTextBoxRx0.Clear(); // 清除显示内容
        }

        //双击上层清除显示
        private void richTextBoxRx1_DoubleClick(object sender, EventArgs e)
        {
            // 清除 richTextBoxRx 的内容
            var result = MessageBox.Show("是否清除显示", "确认信息", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
                richTextBoxRx1.Clear(); // 清除显示内容
        }

        //双击上层清除显示
        private void richTextBoxRx2_DoubleClick(object sender, EventArgs e)
        {
            // 清除 richTextBoxRx 的内容
            var result = MessageBox.Show("是否清除显示", "确认信息", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
                richTextBoxRx2.Clear(); // 清除显示内容
        }

        //双击上层清除显示
        private void richTextBoxRx3_DoubleClick(object sender, EventArgs e)
        {
            // 清除 richTextBoxRx 的内容
            var result = MessageBox.Show("是否清除显示", "确认信息", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
                richTextBoxRx3.Clear(); // 清除显示内容
        }

        //固件升级
        private void buttonIAP_Click(object sender, EventArgs e)
        {
            // Loads the whole .bin file into memory and starts the update; timer1_Tick then drives
            // it.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false; //该值确定是否可以选择多个文件
            ofd.Title = "请选择文件";
            ofd.Filter = "二进制文件(*.bin)|*.bin*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string path = ofd.FileName;
                string fileName = Path.GetFileName(path);
                try
                {
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    BinaryReader r = new BinaryReader(fs);//以二进制方式读取文件
                    firmwareSize = (int)fs.Length;
                    firmware = r.ReadBytes(firmwareSize);

                    fs.Close();
                    //从文件名 "=" 与 "." 之间截取固件地址
                    fileName = fileName.Substring(fileName.IndexOf("="));
                    fileName = fileName.Substring(1, fileName.IndexOf(".") - 1);
                    firmwareAddress = (int)Convert.ToUInt32(fileName, 16);
                    //IAP 处理
                    labelIAP.Text = "升级开始";
                    labelIAP.ForeColor = Color.Black;
                    buttonIAP.Enabled = false;
                    // From the next tick on, timer1_Tick hands every tick to IAP_Handle until a
                    // final state re-enables the button.
                    iapStart = true;
                }
                catch (Exception)
                {
                    MessageBox.Show("固件错误！");
                }

            }
        }


        //设备功能 功放开关
        private void buttonCFUN_Click(object sender, EventArgs e)
        {
            string txStr = "";
            // The button colour is the only record of the amplifier state: green sends off,
            // anything else sends on.
            if (buttonCFUN.BackColor == Color.Green)
                txStr = "AT+CFUN=0\r\n";
            else
                txStr = "AT+CFUN=1\r\n";

            byte[] tx = Encoding.Default.GetBytes(txStr);
            // Waits 500 ms. The button flips only when the reply contains OK, so a failed command
            // leaves it showing the old state.
            int rxn = Transfer(tx, tx.Length, 500, rxBuffer, 4);
            if (rxn > 0)
            {
                string str = Encoding.UTF8.GetString(rxBuffer, 0, rxn);

                if (str.Contains("\r\nOK\r\n"))
                {
                    if (buttonCFUN.BackColor == Color.Green)
                    {
                        buttonCFUN.BackColor = Color.DarkRed;
                        buttonCFUN.Text = "功放已关";
                    }
                    else
                    {
                        buttonCFUN.BackColor = Color.Green;
                        buttonCFUN.Text = "功放已开";
                    }
                    return;
                }
            }

            MessageBoxShow("操作失败！");
        }


    }

}
