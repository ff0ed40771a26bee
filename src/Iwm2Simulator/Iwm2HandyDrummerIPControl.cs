using System;
using System.Windows.Forms;

namespace Iwm2Simulator
{
    /*
     * The I/O module: four outputs that the host sets and clears, four inputs that the user
     * toggles.
     */
    public partial class Iwm2HandyDrummerIPControl : Iwm2ControlAbstract
    {
        public delegate void InputChangedHandler(byte in_idx, bool value);

        /// <summary>
        /// Raised on the UI thread when the user toggles an input.
        /// </summary>
        public event InputChangedHandler InputChanged;

        /// <summary>
        /// MinValue is always in the past, so an output is off until it is set.
        /// </summary>
        private DateTime[] output_off_when = new DateTime[4];
        private bool connected = false;
        private Panel[] outputs_on;
        private Panel[] outputs_off;
        private CheckBox[] inputs;

        public Iwm2HandyDrummerIPControl()
        {
            InitializeComponent();

            outputs_on = new Panel[] { OutputOn0, OutputOn1, OutputOn2, OutputOn3 };
            outputs_off = new Panel[] { OutputOff0, OutputOff1, OutputOff2, OutputOff3 };
            inputs = new CheckBox[] { Input0, Input1, Input2, Input3 };

            // Turn off all our pretend LEDS
            LedNetworkOff.Visible = true;
            LedNetworkOn.Visible = false;
            foreach (Panel output in outputs_on)
                output.Visible = false;
        }

        public void Tick()
        {
            // Update network LED
            if (connected)
            {
                LedNetworkOn.Visible = true;
                LedNetworkOff.Visible = false;
            }
            else
            {
                LedNetworkOff.Visible = true;
                LedNetworkOn.Visible = false;
            }

            // Display the outputs whose time has not passed
            for (int i = 0; i < output_off_when.Length; i++)
            {
                bool on = DateTime.Now < output_off_when[i];
                outputs_on[i].Visible = on;
                outputs_off[i].Visible = !on;
            }
        }

        public void OnConnect()
        {
            connected = true;
        }

        public void OnDisconnect()
        {
            connected = false;
        }

        public void OnOutputSet(byte out_idx, ushort out_set_time_ms)
        {
            // The module has no such output
            if (out_idx >= output_off_when.Length)
                return;
            if (out_set_time_ms == ushort.MaxValue)
            {
                // Max means don't go away
                output_off_when[out_idx] = DateTime.MaxValue;
            }
            else
            {
                output_off_when[out_idx] = DateTime.Now.AddMilliseconds(out_set_time_ms);
            }
        }

        public void OnOutputClear(byte out_idx)
        {
            if (out_idx < output_off_when.Length)
                output_off_when[out_idx] = DateTime.MinValue;
        }

        void InputCheckedChanged(object sender, EventArgs e)
        {
            CheckBox input = (CheckBox) sender;
            if (InputChanged != null)
                InputChanged((byte) Array.IndexOf(inputs, input), input.Checked);
        }
    }
}
