/*
 * Runs the simulator's jobs end to end against a real MainForm, reading its private controls and
 * calling its private handlers by reflection. A test clicks Start, connects a Host over TCP to
 * port 3999 for the reader or 4000 for the module, sends LF-terminated command lines, then polls
 * panel visibility. Replies from the form are read back with Host.Receive. Each wait goes through
 * WaitFor, which pumps the message loop so the form's timer and event handlers run on the test
 * thread. Dispose stops the servers so the next test's form can start them again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Iwm2Simulator;
using Xunit;

namespace Iwm2Simulator.Tests
{
    /// <summary>
    /// The jobs, through MainForm as Program creates it, with a host on 127.0.0.1.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// form.
        /// </summary>
        private readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            // WinForms reports Visible as false for every child while its form is hidden, so Shown
            // checks only work after this.
            form.Show();
        }

        /// <summary>
        /// Stop is clicked only when a test has started the servers, so the next test can start
        /// them again on the same ports.
        /// </summary>
        public void Dispose()
        {
            if (Field<Button>(form, "btnStop").Enabled)
                Field<Button>(form, "btnStop").PerformClick();
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// GetField with these flags finds only fields declared on the owner's runtime type. A
        /// renamed field makes GetField return null, and the call fails with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T) owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static bool Shown(object owner, string name)
        {
            return Field<Control>(owner, name).Visible;
        }

        /// <summary>
        /// Lets the form's timer run until the condition holds, for 3 seconds at most.
        /// </summary>
        private static void WaitFor(Func<bool> condition, int milliseconds = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is tested before the clock, so a condition that already holds returns
            // at once without pumping.
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                // DoEvents runs queued messages, timer ticks included, so the controls can change
                // while the test thread waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checking once more turns a timeout into a failed test instead of a silent return.
            Assert.True(condition());
        }

        private Control Reader
        {
            get { return Field<Control>(form, "iwm2FunkyGateIPControl1"); }
        }

        private Control Module
        {
            get { return Field<Control>(form, "iwm2HandyDrummerIPControl1"); }
        }

        private void Start()
        {
            Field<Button>(form, "btnStart").PerformClick();
        }

        private sealed class Host : IDisposable
        {
            private readonly TcpClient client;
            private readonly StreamReader reader;
            private readonly StreamWriter writer;

            public Host(int port)
            {
                client = new TcpClient("127.0.0.1", port);
                // A reply that never comes makes ReadLine throw an IOException after 3 seconds
                // instead of hanging the test.
                client.ReceiveTimeout = 3000;
                reader = new StreamReader(client.GetStream());
                // AutoFlush sends each command as soon as it is written, and NewLine ends it with
                // a single LF.
                writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
            }

            public void Send(string line)
            {
                writer.WriteLine(line);
            }

            public string Receive()
            {
                return reader.ReadLine();
            }

            public void Dispose()
            {
                // Closing the connection is the disconnect that the network LED tests wait for.
                client.Close();
            }
        }

        [Fact]
        public void StartShowsReaderBadgeAndModule()
        {
            PictureBox picture = Field<PictureBox>(Reader, "pictureBox1");
            Assert.Equal(new Size(98, 276), picture.Image.Size);
            Assert.True(Reader.Visible && Field<Control>(form, "iwm2TagControl1").Visible && Module.Visible);
            // The module must fit inside the form's client area, not be clipped at the right edge.
            Assert.True(Module.Right <= form.ClientSize.Width);
            Assert.True(Shown(Reader, "LedRedOff") && Shown(Reader, "LedGreenOff") && Shown(Reader, "LedNetworkOff"));
            Assert.False(Shown(Reader, "Buzzer"));
        }

        [Fact]
        public void StartAndStopServeTheHostsAndSwapTheButtons()
        {
            Button start = Field<Button>(form, "btnStart");
            Button stop = Field<Button>(form, "btnStop");
            Start();
            Assert.False(start.Enabled);
            Assert.True(stop.Enabled);
            // Connecting and disposing at once only proves that something accepts on each port.
            new Host(3999).Dispose();
            new Host(4000).Dispose();

            stop.PerformClick();
            Assert.True(start.Enabled);
            Assert.False(stop.Enabled);
            // After Stop nothing listens, so the connection is refused.
            Assert.Throws<SocketException>(() => new Host(3999));

            // Start must work again after Stop.
            Start();
            new Host(3999).Dispose();
        }

        private void NetworkLedFollowsTheHost(Control device, int port)
        {
            Start();
            using (new Host(port))
                WaitFor(() => Shown(device, "LedNetworkOn") && !Shown(device, "LedNetworkOff"));
            // Leaving the using block closes the host, and the LED has to return to off.
            WaitFor(() => Shown(device, "LedNetworkOff") && !Shown(device, "LedNetworkOn"));
        }

        [Fact]
        public void ReaderNetworkLedFollowsTheHost()
        {
            NetworkLedFollowsTheHost(Reader, 3999);
        }

        [Fact]
        public void LedsCommandShowsItsValueThenTheNext()
        {
            Start();
            using (Host host = new Host(3999))
            {
                Stopwatch watch = Stopwatch.StartNew();
                // 1 puts red in steady mode and green off for 500 ms. Then 16 (0x10) puts green's
                // nibble at 1 and red's at 0, so the LEDs swap.
                host.Send("LEDS 1 500 16");
                WaitFor(() => Shown(Reader, "LedRedOn") && Shown(Reader, "LedGreenOff"));
                WaitFor(() => Shown(Reader, "LedRedOff") && Shown(Reader, "LedGreenOn"));
                Assert.True(watch.ElapsedMilliseconds >= 500);

                // 17 (0x11) lights both, and a time of 65535 keeps them lit. At 1200 ms, well past
                // any 500 ms step, both must still be on.
                host.Send("LEDS 17 65535 0");
                WaitFor(() => Shown(Reader, "LedRedOn") && Shown(Reader, "LedGreenOn"));
                WaitFor(() => watch.ElapsedMilliseconds >= 1200, 1500);
                Assert.True(Shown(Reader, "LedRedOn") && Shown(Reader, "LedGreenOn"));
            }
        }

        [Fact]
        public void BuzzerCommandShowsTheBuzzerForItsTime()
        {
            Start();
            using (Host host = new Host(3999))
            {
                Stopwatch watch = Stopwatch.StartNew();
                host.Send("BUZZER 500");
                WaitFor(() => Shown(Reader, "Buzzer"));
                WaitFor(() => !Shown(Reader, "Buzzer"));
                Assert.True(watch.ElapsedMilliseconds >= 500);

                // The second command replaces the 60000 ms one. The test expects the buzzer to go
                // out soon after BUZZER 65535, not to keep sounding.
                host.Send("BUZZER 60000");
                WaitFor(() => Shown(Reader, "Buzzer"));
                host.Send("BUZZER 65535");
                WaitFor(() => !Shown(Reader, "Buzzer"));
            }
        }

        [Fact]
        public void LedModesBlinkByTicksInEachNibble()
        {
            // Row n is the on/off pattern over eight ticks for mode n. Modes 1 and 2 are steady, 4
            // to 8 blink at different rates, and modes 9 and up stay off.
            string[] patterns = {
                "00000000", "11111111", "00001111", "00000000", "01010101", "00110011",
                "11110000", "10101010", "11001100", "00000000", "00000000", "00000000",
                "00000000", "00000000", "00000000", "00000000" };
            using (Form window = new Form())
            {
                Iwm2FunkyGateIPControl reader = new Iwm2FunkyGateIPControl();
                window.Controls.Add(reader);
                window.Show();
                // Example: mode 4 sends 0x14B, so green runs mode 4 ("01010101") and red runs mode
                // 11 (all off). Tick is called directly, so each sample is exactly one step.
                for (int mode = 0; mode < 16; mode++)
                {
                    // The red LED in the low nibble, the green one in the next; higher bits are ignored.
                    reader.OnLedsCommand((ushort) (0x100 | (mode << 4) | (15 - mode)), ushort.MaxValue, 0);
                    string red = "", green = "";
                    for (int tick = 0; tick < 8; tick++)
                    {
                        reader.Tick();
                        red += Shown(reader, "LedRedOn") ? "1" : "0";
                        green += Shown(reader, "LedGreenOn") ? "1" : "0";
                    }
                    Assert.Equal(patterns[15 - mode], red);
                    Assert.Equal(patterns[mode], green);
                }
            }
        }

        [Fact]
        public void BadgeDroppedOnTheReaderReachesTheHost()
        {
            Start();
            using (Host host = new Host(3999))
            {
                // Waiting for the network LED means the reader has the connection before the badge
                // is dropped.
                WaitFor(() => Shown(Reader, "LedNetworkOn"));
                Control badge = Field<Control>(form, "iwm2TagControl1");
                foreach (string tag in new string[] { "12345", "678" })
                {
                    Field<TextBox>(badge, "textBoxTag").Text = tag;
                    // The handlers are invoked directly with Reader as sender, because a real drag
                    // needs a mouse loop.
                    DragEventArgs drop = Drag(new DataObject(DataFormats.Text, ((Iwm2TagControl) badge).Value));
                    Handle("Iwm2FunkyGateIPControl1DragEnter", drop);
                    Assert.Equal(DragDropEffects.Copy, drop.Effect);
                    Handle("Iwm2FunkyGateIPControl1DragDrop", drop);
                    Assert.Equal("TAG " + tag, host.Receive());
                }
            }
        }

        [Fact]
        public void DropThatIsNotTextIsRefused()
        {
            // A bitmap offers no text format, so DragEnter must leave the effect at None.
            DragEventArgs drop = Drag(new DataObject(new Bitmap(4, 4)));
            Handle("Iwm2FunkyGateIPControl1DragEnter", drop);
            Assert.Equal(DragDropEffects.None, drop.Effect);
        }

        private static DragEventArgs Drag(IDataObject data)
        {
            // The effect starts at None and Copy is the only allowed one, so a Copy result means
            // DragEnter set it.
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
        }

        private void Handle(string handler, DragEventArgs e)
        {
            // A missing handler makes GetMethod return null. An exception thrown inside the
            // handler arrives wrapped in a TargetInvocationException.
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Reader, e });
        }

        [Fact]
        public void ModuleNetworkLedFollowsTheHost()
        {
            NetworkLedFollowsTheHost(Module, 4000);
        }

        [Fact]
        public void SetOutputLightsItForItsTimeAndClearPutsItOut()
        {
            Start();
            using (Host host = new Host(4000))
            {
                Stopwatch watch = Stopwatch.StartNew();
                host.Send("SET 1 65535");
                host.Send("SET 2 500");
                // Output 4 does not exist on a four-output module, so this line must change
                // nothing. Outputs 0 and 3 stay off.
                host.Send("SET 4 500");
                WaitFor(() => Shown(Module, "OutputOn1") && Shown(Module, "OutputOn2"));
                WaitFor(() => Shown(Module, "OutputOff2"));
                Assert.True(watch.ElapsedMilliseconds >= 500);
                Assert.True(Shown(Module, "OutputOn1") && Shown(Module, "OutputOff0") && Shown(Module, "OutputOff3"));

                host.Send("CLEAR 1");
                WaitFor(() => Shown(Module, "OutputOff1") && !Shown(Module, "OutputOn1"));
            }
        }

        [Fact]
        public void ToggledInputReachesTheHost()
        {
            Start();
            using (Host host = new Host(4000))
            {
                WaitFor(() => Shown(Module, "LedNetworkOn"));
                CheckBox input = Field<CheckBox>(Module, "Input1");
                // Setting Checked raises CheckedChanged, and the host must then receive the
                // input's index and its new state as 1 or 0.
                input.Checked = true;
                Assert.Equal("INPUT 1 1", host.Receive());
                input.Checked = false;
                Assert.Equal("INPUT 1 0", host.Receive());
            }
        }
    }
}
