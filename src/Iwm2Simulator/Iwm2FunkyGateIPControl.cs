using System;
using System.Windows.Forms;

namespace Iwm2Simulator
{
    public partial class Iwm2FunkyGateIPControl : UserControl
    {
        private ushort leds_value = 0;
        private ushort leds_next_value = 0;
        /// <summary>
        /// MinValue makes the first Tick promote leds_next_value (0) and park the timer at
        /// MaxValue.
        /// </summary>
        private DateTime led_next_when = DateTime.MinValue;
        private DateTime buzzer_off_when = DateTime.MinValue;
        private bool connected = false;
        private ulong ticks = 0;

        public Iwm2FunkyGateIPControl()
        {
            // Do standard IWM mote control initialization
            InitializeComponent();

            // Turn off all our pretend LEDS and such
            LedRedOff.Visible = true;
            LedGreenOff.Visible = true;
            LedRedOn.Visible = false;
            LedGreenOn.Visible = false;
            LedNetworkOff.Visible = true;
            LedNetworkOn.Visible = false;
            Buzzer.Visible = false;
        }

        private bool LedValue(int mode)
        {
            bool result = false;
            // Only the low four bits select a mode; 3 and any value from 9 to 15 show the LED off.
            switch (mode & 0x0F)
            {
                case (0): // Off
                    break;

                case (1): // On
                    result = true;
                    break;

                case (2):  // Slow blink (toggle every 4 ticks)
                    // Blink patterns count Tick calls, not time: this one is on for ticks 4–7 and
                    // off for 0–3, an 8-tick period. Mode 5 repeats every 4 ticks, mode 4 every 2,
                    // and modes 6–8 invert 2, 4 and 5.
                    result = ((ticks & 0x04) != 0);
                    break;

                case (3):  // Off
                    break;

                case (4):  // Fast blink
                    result = ((ticks & 0x01) != 0);
                    break;

                case (5): // Medium blink
                    result = ((ticks & 0x02) != 0);
                    break;

                case (6):  // Slow blink (opposite phase)
                    result = ((ticks & 0x04) == 0);
                    break;

                case (7):
                    result = ((ticks & 0x01) == 0);
                    break;

                case (8):
                    result = ((ticks & 0x02) == 0);
                    break;
            }
            return result;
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

            // Update beeper
            if (DateTime.Now > buzzer_off_when)
            {
                Buzzer.Visible = false;
            }
            else
            {
                Buzzer.Visible = true;
            }

            // If the timer has passed the LED limit, turn off next LED command
            if (DateTime.Now > led_next_when)
            {
                // The queued value takes over once; MaxValue keeps this from firing again until
                // the next command.
                leds_value = leds_next_value;
                leds_next_value = 0;
                led_next_when = DateTime.MaxValue;
            }

            // Display the Red LED
            if (LedValue(leds_value & 0x0F))
            {
                LedRedOn.Visible = true;
                LedRedOff.Visible = false;
            }
            else
            {
                LedRedOff.Visible = true;
                LedRedOn.Visible = false;
            }
            // Display the Green LED
            if (LedValue((leds_value >> 4) & 0x0F))
            {
                LedGreenOn.Visible = true;
                LedGreenOff.Visible = false;
            }
            else
            {
                LedGreenOff.Visible = true;
                LedGreenOn.Visible = false;
            }

            ticks++;
        }

        public void OnConnect()
        {
            connected = true;
        }

        public void OnDisconnect()
        {
            connected = false;
        }

        public void OnLedsCommand(ushort leds_value, ushort leds_time_ms, ushort leds_next_value)
        {
            Console.WriteLine("OnLedsCommand");
            // Reset LEDs to new values
            if (leds_time_ms == ushort.MaxValue)
            {
                // Max means don't go away
                led_next_when = DateTime.MaxValue;
            }
            else
            {
                // Remember when the LEDs were requested
                led_next_when = DateTime.Now;

                // Add the specified number of miliseconds
                led_next_when = led_next_when.AddMilliseconds(leds_time_ms);
            }
            this.leds_value = leds_value;
            // With 65535 the queued value is never applied, because the deadline stays at
            // MaxValue.
            this.leds_next_value = leds_next_value;
        }

        public void OnBuzzerCommand(ushort buzzer_time_ms)
        {
            // MinValue is always in the past, so the next Tick hides the buzzer.
            if (buzzer_time_ms == ushort.MaxValue)
            {
                // Turn buzzer off immediately
                buzzer_off_when = DateTime.MinValue;
            }
            else
            {
                // Remember when the BUZZER  was requested
                buzzer_off_when = DateTime.Now;

                // Add the specified number of miliseconds
                buzzer_off_when = buzzer_off_when.AddMilliseconds(buzzer_time_ms);
            }
        }
    }
}
