/*
 * xUnit tests drive the CWLAN display through the Keys helper over a parameter dictionary built by
 * WlanModeParamFactory. Each test builds its own dictionary, and any display it starts is disposed
 * when its using block ends, so no display carries over between tests; key presses are judged by
 * the panel that becomes current afterwards.
 */
using System;
using System.Windows.Forms;
using Agilent.SA.Application.Controls;
using Agilent.SA.CWlanApplication;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.CombinedWlan;
using Keysight.SA.Data;
using Xunit;

namespace CWlanMode.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheCWLanViewOverTheModesParameters()
        {
            DataDictionary parameters = WlanModeParamFactory.CreateParameters();
            using (CWlanAppDisplay display = Keys.Start(parameters))
            {
                Control view = Assert.IsType<CWlanViewContainer>(display.ActiveMeasurementView);
                Assert.True(view.Visible);
                // These asserts read the dictionary after Start returns, so they check the values
                // held by the same dictionary object the display was started over.
                Assert.Equal(WlanModeParamFactory.RadioStd.a, ((IEnumParameter)parameters["RadioStd"]).Value);
                Assert.Equal(WlanModeParamFactory.MeasOptimization.BestAccuracy, ((IEnumParameter)parameters["MeasOptimization"]).Value);
                Assert.True(((IBooleanParameter)parameters["TxOutputSpecOn"]).Value);
                Assert.True(((IBooleanParameter)parameters["ModAccuracyOn"]).Value);
            }
        }

        [Fact]
        public void StartRefusesParametersWithoutRadioStd()
        {
            DataDictionary parameters = WlanModeParamFactory.CreateParameters();
            parameters.Remove("RadioStd");

            // CreateDisplay is called directly rather than through Keys.Start, and the test
            // expects the missing key's name in the exception message.
            ArgumentException refusal = Assert.Throws<ArgumentException>(() => Program.CreateDisplay(parameters));
            Assert.Contains("RadioStd", refusal.Message);
        }

        [Fact]
        public void SaveKeyOpensTheExportPanel()
        {
            using (CWlanAppDisplay display = Keys.Start(WlanModeParamFactory.CreateParameters()))
            {
                Keys.Press(display, "Save");

                Assert.IsType<SoappExportPanel>(display.PanelBase.CurrentPanel);
            }
        }

        [Fact]
        public void RecallKeyShowsStateWithoutTextAndNoTraceUpdate()
        {
            using (CWlanAppDisplay display = Keys.Start(WlanModeParamFactory.CreateParameters()))
            {
                Keys.Press(display, "Recall");

                Assert.IsType<RecallPanel>(display.PanelBase.CurrentPanel);
                // The label is compared with its trailing newline included; Find returning null
                // for Trace Update is the passing case.
                Assert.Equal("State\n", Keys.Text(display, "State"));
                Assert.Null(Keys.Find(display, "Trace Update"));
            }
        }
    }
}
