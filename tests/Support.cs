/*
 * What the tests share: the radio module stand-in on a port of their own, Form1 made as Program makes
 * it and reached by reflection, and a watcher for the dialogs the form opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Project;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// stubs/module.py on /dev/ttyUSB9, with a state file of its own; Restart keeps that file.
/// </summary>
public class Module : IDisposable
{
    public const string Port = "/dev/ttyUSB9";
    public const string SerialNumber = "1A2B3C4D";
    public static readonly string Root = FindRoot();
    public readonly List<string> Output = new List<string>();
    readonly string state = Path.Combine(Path.GetTempPath(), "module-test-" + Guid.NewGuid() + ".json");
    Process process;

    public Module()
    {
        Start();
    }

    static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "stubs", "module.py")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    void Start()
    {
        var info = new ProcessStartInfo("python3", string.Format("-u \"{0}\" --port {1} --sn {2} --state \"{3}\"",
            Path.Combine(Root, "stubs", "module.py"), Port, SerialNumber, state));
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        process = Process.Start(info);
        process.OutputDataReceived += (s, e) => { lock (Output) Output.Add(e.Data); };
        process.BeginOutputReadLine();
        for (int i = 0; i < 100 && !File.Exists(Port); i++)
            Thread.Sleep(50);
    }

    public void Restart()
    {
        Dispose();
        Start();
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
        if (File.Exists(Port))
            File.Delete(Port);
    }
}

/// <summary>
/// While it lives, it notes the text of every message box the form shows. A box titled 提示 must
/// close by itself: one still open after 3 s is noted as "not closed" and closed. Other boxes are
/// answered with Answer, and a file dialog gets File (or Cancel when it is null).
/// </summary>
public class Dialogs : IDisposable
{
    public readonly List<string> Seen = new List<string>();
    public DialogResult Answer = DialogResult.OK;
    public string File;
    readonly Dictionary<Form, DateTime> open = new Dictionary<Form, DateTime>();
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

    public Dialogs()
    {
        timer.Interval = 50;
        timer.Tick += Tick;
        timer.Start();
    }

    void Tick(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f.GetType().Name == "MessageBoxForm")
            {
                if (!open.ContainsKey(f))
                {
                    open[f] = DateTime.Now;
                    Seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                }
                if (f.Text != "提示")
                    Click(f, Answer.ToString());
                else if (DateTime.Now - open[f] > TimeSpan.FromSeconds(3))
                {
                    Seen.Add("not closed");
                    Click(f, "OK");
                }
            }
            else if (f.GetType().Name == "DialogForm" && !open.ContainsKey(f))
            {
                open[f] = DateTime.Now;
                if (File != null)
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                Click(f, File != null ? "Open" : "Cancel");
            }
        }
    }

    static void Click(Form f, string text)
    {
        f.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}

public static class Ui
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static T Get<T>(this Form1 form, string name)
    {
        return (T)typeof(Form1).GetField(name, Private).GetValue(form);
    }

    public static object Call(this Form1 form, string name, params object[] args)
    {
        return typeof(Form1).GetMethod(name, Private).Invoke(form, args);
    }

    public static void Event(this Form1 form, string handler)
    {
        form.Call(handler, form, EventArgs.Empty);
    }

    public static void PressEnter(this Form1 form, string handler)
    {
        form.Call(handler, form, new KeyPressEventArgs('\r'));
    }

    /// <summary>
    /// Form1 as Program makes it, shown; its timer is stopped so that a test makes each tick.
    /// </summary>
    public static Form1 NewForm()
    {
        var form = new Form1();
        form.Show();
        form.Get<System.Windows.Forms.Timer>("timer1").Enabled = false;
        return form;
    }

    /// <summary>
    /// A new form with the stand-in's port opened by the open button.
    /// </summary>
    public static Form1 OpenForm()
    {
        Form1 form = NewForm();
        form.Get<ComboBox>("cbxSerialPort").SelectedItem = Module.Port;
        form.Event("buttonSerialControl_Click");
        return form;
    }

    public static void Tick(this Form1 form, int count = 1)
    {
        for (int i = 0; i < count; i++)
            form.Call("timer1_Tick", form, EventArgs.Empty);
    }

    /// <summary>
    /// Opens tab 配置, which syncs the tab and reads the settings as the tab change does.
    /// </summary>
    public static void ReadSettings(this Form1 form)
    {
        var tabs = form.Get<TabControl>("tabControl1");
        if (tabs.SelectedIndex == 4)
            form.Event("buttonParamRead_Click");
        else
            tabs.SelectedIndex = 4;
    }

    public static UInt16 Register(this Form1 form, int address)
    {
        Assert.True((bool)form.Call("RLinkRegistersRead", (UInt16)address, 1));
        return form.Get<RegistersX.Registers>("reg").regTable[address];
    }

    public static void SetRegister(this Form1 form, int address, UInt16 value)
    {
        form.Get<RegistersX.Registers>("reg").regTable[address] = value;
        Assert.True((bool)form.Call("RLinkRegistersWrite", (UInt16)address, 1));
    }
}
