using System;

using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Keysight.SA.Data;

namespace Agilent.SA.CWlanApplication
{
    /// <summary>
    /// Starts the combined WLAN mode.
    /// </summary>
    public static class Program
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.Run(CreateDisplay(WlanModeParamFactory.CreateParameters()));
        }

        /// <summary>
        /// Builds the mode's window over the given parameters, with the one "CWLan" measurement.
        /// </summary>
        /// <param name="dictionary">The mode's parameters</param>
        public static CWlanAppDisplay CreateDisplay(IDataDictionary dictionary)
        {
            IApplication application = new InstrumentApplication("CWLAN", dictionary, new Measurement("CWLan"));
            return new CWlanAppDisplay(InstrumentStyle.Default, application);
        }
    }
}
