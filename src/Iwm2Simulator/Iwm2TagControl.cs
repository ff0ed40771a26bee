using System.Windows.Forms;

namespace Iwm2Simulator
{
    /*
     * The badge: the user types its tag number and drags it onto the reader.
     */
    public partial class Iwm2TagControl : UserControl
    {
        public Iwm2TagControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tag number that a drag of the badge carries.
        /// </summary>
        public string Value
        {
            get { return textBoxTag.Text; }
        }
    }
}
