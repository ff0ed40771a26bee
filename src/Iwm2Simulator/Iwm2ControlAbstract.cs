using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Iwm2Simulator
{
    /*
     * A base class for a control representing an IWM2 peripheral.
     */
    public class Iwm2ControlAbstract : UserControl
    {
        public Iwm2ControlAbstract()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Stays null unless designer-added components need it, so Dispose checks it before use.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base control still releases its native
            // window handle.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Iwm2ControlAbstract";
        }

        #endregion
    }
}
