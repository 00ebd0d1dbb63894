/*
 * Tests drive the CWLAN display as a user would, through the Keys helpers: they press soft keys by
 * label, then check two things. One is the parameters in the test's own data dictionary, since the
 * window reads that same dictionary. The other is the readback line, which is the second line of
 * each key's button text. xUnit builds a new instance for each test, so each test starts from
 * CreateParameters' defaults. The last test changes those defaults before it starts the display.
 */
using System.Linq;
using Agilent.SA.Application;
using Agilent.SA.CWlanApplication;
using Agilent.SA.Measurements;
using Keysight.SA.Data;
using Xunit;

namespace CWlanMode.Tests
{
    public class ModeSetupTests
    {
        private readonly DataDictionary m_parameters = WlanModeParamFactory.CreateParameters();

        /// <summary>
        /// This indexer is Dictionary's own, so a missing name throws KeyNotFoundException rather
        /// than returning null. A parameter of another type fails the cast.
        /// </summary>
        private IEnumParameter Enum(string name)
        {
            return (IEnumParameter)m_parameters[name];
        }

        private IBooleanParameter Boolean(string name)
        {
            return (IBooleanParameter)m_parameters[name];
        }

        [Fact]
        public void ModeSetupKeyOpensThePanelWithHelpAndBranchTargets()
        {
            using (CWlanAppDisplay display = Keys.Start(m_parameters))
            {
                Keys.Press(display, "Mode Setup");

                SoftPanelInfo panel = display.PanelBase.CurrentPanel;
                Assert.Equal(31250, panel.HelpContext);
                // Single fails when no key branches to the panel type, or when more than one does.
                // The ?. operator skips keys that have no branch context.
                Assert.Equal(31251, panel.Keys.Single(k => k.BranchContext?.PanelType == typeof(RadioPanelInfo)).HelpContext);
                Assert.Equal(5522, panel.Keys.Single(k => k.BranchContext?.PanelType == typeof(MeasConfigPanelInfo)).HelpContext);
                Assert.Equal(5523, panel.Keys.Single(k => k.BranchContext?.PanelType == typeof(MeasOptimizationPanelInfo)).HelpContext);
                // An empty label finds the first shown button whose first line is empty, such as a
                // blank key with a null label.
                Assert.False(Keys.Find(display, "").Enabled);
                Assert.Equal("Radio STD\n802.11a", Keys.Text(display, "Radio STD"));
                // With no readback set, the text is just the label and a newline.
                Assert.Equal("Meas Config\n", Keys.Text(display, "Meas Config"));
                Assert.Equal("Optimization\nBest Accuracy", Keys.Text(display, "Optimization"));
            }
        }

        [Fact]
        public void RadioStdChoiceSetsTheStandardAndReturnsToModeSetup()
        {
            using (CWlanAppDisplay display = Keys.Start(m_parameters))
            {
                Keys.Press(display, "Mode Setup", "Radio STD");
                // ShowKeys marks the key whose ButtonData equals the bound parameter's value, so
                // the current standard reads "(selected)".
                Assert.Equal("802.11a\n(selected)", Keys.Text(display, "802.11a"));

                Keys.Press(display, "802.11n");

                Assert.Equal(WlanModeParamFactory.RadioStd.n, Enum("RadioStd").Value);
                Assert.Equal("Radio STD\n802.11n", Keys.Text(display, "Radio STD"));
            }
        }

        [Fact]
        public void OptimizationChoiceSetsItAndReturnsToModeSetup()
        {
            using (CWlanAppDisplay display = Keys.Start(m_parameters))
            {
                Keys.Press(display, "Mode Setup", "Optimization", "Fast");

                Assert.Equal(WlanModeParamFactory.MeasOptimization.Fast, Enum("MeasOptimization").Value);
                Assert.Equal("Optimization\nFast", Keys.Text(display, "Optimization"));
            }
        }

        [Fact]
        public void MeasConfigKeysToggleTheirOwnTests()
        {
            using (CWlanAppDisplay display = Keys.Start(m_parameters))
            {
                Keys.Press(display, "Mode Setup", "Meas Config");
                Assert.Equal("TxOutputSpec\nOn", Keys.Text(display, "TxOutputSpec"));

                // A Push key's press flips its own boolean parameter, and the other test's flag
                // stays as it was.
                Keys.Press(display, "Mod Accuracy");

                Assert.False(Boolean("ModAccuracyOn").Value);
                Assert.True(Boolean("TxOutputSpecOn").Value);
                Assert.Equal("Mod Accuracy\nOff", Keys.Text(display, "Mod Accuracy"));

                Keys.Press(display, "TxOutputSpec");

                Assert.False(Boolean("TxOutputSpecOn").Value);
            }
        }

        [Fact]
        public void ModeSetupReadbacksFollowChangesMadeElsewhere()
        {
            using (CWlanAppDisplay display = Keys.Start(m_parameters))
            {
                Keys.Press(display, "Mode Setup");

                // The values are set directly, without a key press. ValueChanged must update the
                // readbacks on the Mode Setup panel while it is open.
                Enum("RadioStd").Value = WlanModeParamFactory.RadioStd.g_DSSS;
                Enum("MeasOptimization").Value = WlanModeParamFactory.MeasOptimization.Balanced;

                Assert.Equal("Radio STD\n802.11g-DSSS", Keys.Text(display, "Radio STD"));
                Assert.Equal("Optimization\nBalanced", Keys.Text(display, "Optimization"));
            }
        }

        [Fact]
        public void MissingOrMistypedEntriesLeaveTheirKeysUnbound()
        {
            // One entry is removed and another is replaced with a parameter of the wrong type.
            // Their keys then bind nothing, so presses change no value and the readbacks keep
            // their unbound text.
            m_parameters.Remove("MeasOptimization");
            m_parameters["TxOutputSpecOn"] = new EnumParameter(WlanModeParamFactory.RadioStd.a);
            using (CWlanAppDisplay display = Keys.Start(m_parameters))
            {
                Keys.Press(display, "Mode Setup", "Optimization", "Fast");
                Assert.Equal("Optimization\nAccuracy", Keys.Text(display, "Optimization"));

                Keys.Press(display, "Meas Config", "TxOutputSpec");

                Assert.Equal("TxOutputSpec\n", Keys.Text(display, "TxOutputSpec"));
                Assert.Equal("Mod Accuracy\nOn", Keys.Text(display, "Mod Accuracy"));
            }
        }
    }
}
