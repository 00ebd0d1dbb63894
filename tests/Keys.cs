using System.Windows.Forms;
using Agilent.SA.CWlanApplication;
using Keysight.SA.Data;
using Xunit;

// One X display serves every window: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CWlanMode.Tests
{
    /// <summary>
    /// Starts the display as the program does and presses its keys as a user would.
    /// </summary>
    internal static class Keys
    {
        public static CWlanAppDisplay Start(DataDictionary parameters)
        {
            CWlanAppDisplay display = Program.CreateDisplay(parameters);
            display.Show();
            return display;
        }

        /// <summary>
        /// Finds the shown key whose first line is the label, or null.
        /// </summary>
        public static Button Find(Control parent, string label)
        {
            foreach (Control control in parent.Controls)
            {
                Button key = control as Button;
                if (key != null && key.Visible && key.Text.Split('\n')[0] == label)
                    return key;
                key = Find(control, label);
                if (key != null)
                    return key;
            }
            return null;
        }

        public static void Press(Control display, params string[] labels)
        {
            foreach (string label in labels)
                Find(display, label).PerformClick();
        }

        public static string Text(Control display, string label)
        {
            return Find(display, label).Text;
        }
    }
}
