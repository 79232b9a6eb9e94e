/*
 * The rules the jobs rest on: RLink frames, the firmware update's failures, and the send boxes'
 * own font handlers.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Project;
using RegistersX;
using UserSpace;
using Xunit;

/// <summary>
/// The Module fixture is needed here because CheckThatDoesNotMatchTheFileFails opens Module.Port
/// directly.
/// </summary>
public class RuleTests : IClassFixture<Module>
{
    /// <summary>
    /// These libc pseudo-terminal calls provide a serial device that no one answers on.
    /// </summary>
    [DllImport("libc")]
    static extern int posix_openpt(int flags);
    [DllImport("libc")]
    static extern int grantpt(int fd);
    [DllImport("libc")]
    static extern int unlockpt(int fd);
    [DllImport("libc")]
    static extern IntPtr ptsname(int fd);
    [DllImport("libc")]
    static extern int close(int fd);

    [Fact]
    public void RLinkFramesArePackedAndParsed()
    {
        var reg = new Registers();
        reg.regTable[5] = 0x1234;
        reg.regTable[6] = 0xABCD;
        var buffer = new byte[64];
        // The checksum is the low byte of 0xA5 + 0x22 + 5 + 0 + 2 + 0x34 + 0x12 + 0xCD + 0xAB =
        // 0x28C, which is 0x8C. A read frame carries no data: 0xA5 + 3 + 13 + 2 = 0xB7.
        int n = reg.RLinkPack(buffer, 0x22, 5, 2);
        Assert.Equal(new byte[] { 0xA5, 0x22, 5, 0, 2, 0x34, 0x12, 0xCD, 0xAB, 0x8C }, buffer.Take(n));
        Assert.Equal(new byte[] { 0xA5, 0x03, 13, 0, 2, 0xB7 }, buffer.Take(reg.RLinkPack(buffer, 0x03, 13, 2)));

        // A read answer behind stray bytes, one of them a false start.
        byte[] answer = { 0x41, 0xA5, 0x00, 0xA5, 0x83, 1, 0, 2, 0x78, 0x56, 0x34, 0x12, 0x3F };
        var rlink = new Registers.RLink();
        // The 0xA5 at index 1 is skipped because its sum, 0x2E, does not match. The frame at index
        // 3 sums to 0x23F, which matches 0x3F.
        Assert.True(reg.RLinkParse(ref rlink, answer, answer.Length));
        Assert.Equal(new object[] { (byte)0x83, (UInt16)1, (byte)2, (UInt16)0x5678, (UInt16)0x1234 },
            new object[] { rlink.cmd(), rlink.address(), rlink.number, rlink.data[0], rlink.data[1] });

        // With one byte fewer, the frame's end reaches the length, so it is skipped. A changed
        // checksum also fails, and so does a length of 0.
        Assert.False(reg.RLinkParse(ref rlink, answer, answer.Length - 1));
        answer[answer.Length - 1]++;
        Assert.False(reg.RLinkParse(ref rlink, answer, answer.Length));
        Assert.False(reg.RLinkParse(ref rlink, answer, 0));

        // A write answer carries address and number but no data.
        byte[] written = { 0xA5, 0xA2, 4, 0, 1, 0x4C };
        Assert.True(reg.RLinkParse(ref rlink, written, written.Length));
        Assert.Equal(new object[] { (byte)0xA2, (UInt16)4, (byte)1 }, new object[] { rlink.cmd(), rlink.address(), rlink.number });
    }

    [Fact]
    public void UpdateWithNoAnswerFailsTheHandshake()
    {
        // Flag 2 is O_RDWR. The port opens on the slave side, which nothing answers.
        int master = posix_openpt(2);
        grantpt(master);
        unlockpt(master);
        try
        {
            var port = new SerialPort(Marshal.PtrToStringAnsi(ptsname(master)), 460800);
            port.ReadTimeout = 200;
            port.Open();
            var iap = new IAP();
            var image = new byte[100];
            // Each read times out after 200 ms, and Request gives null, so the call returns -1.
            // The state stays at the handshake, so the second call fails the same way.
            Assert.Equal(-1, iap.ActionLoop(ref port, 0xFF, image, 0x08004000, image.Length));
            Assert.Equal(-1, iap.ActionLoop(ref port, 0xFF, image, 0x08004000, image.Length));
            port.Close();
        }
        finally
        {
            close(master);
        }
    }

    [Fact]
    public void CheckThatDoesNotMatchTheFileFails()
    {
        var port = new SerialPort(Module.Port, 460800);
        port.ReadTimeout = 500;
        port.Open();
        var iap = new IAP();
        var image = new byte[3000];
        new Random().NextBytes(image);
        int status = 0;
        // A 3000-byte image takes 1 handshake, 2 erases and 12 program steps, 15 calls in all,
        // which is within the 20-call cap.
        for (int i = 0; i < 20 && status != ((100 << 8) | 4); i++)
            status = iap.ActionLoop(ref port, 0xFF, image, 0x08010000, image.Length);
        Assert.Equal((100 << 8) | 4, status);
        // Flipping one byte makes the file's CRC-32 differ from the module's, so the check returns
        // -5. The state then resets, so the next call starts a new handshake and returns 1.
        image[1000] ^= 0xFF;
        Assert.Equal(-5, iap.ActionLoop(ref port, 0xFF, image, 0x08010000, image.Length));
        Assert.Equal(1, iap.ActionLoop(ref port, 0xFF, image, 0x08010000, image.Length));
        port.Close();
    }

    [Fact]
    public void EachSendBoxResetsItsOwnFont()
    {
        using (Form1 form = Ui.NewForm())
        {
            for (int i = 0; i < 4; i++)
            {
                var box = form.Get<RichTextBox>("richTextBoxTx" + i);
                // After a 20-point font is set and text is pasted in, each box is expected to put
                // its own font size back to 10.8.
                box.Font = new Font("Arial", 20f);
                box.Text = "pasted";
                Assert.Equal(10.8f, box.Font.Size);
            }
        }
    }
}
