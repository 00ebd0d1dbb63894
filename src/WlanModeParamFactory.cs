using Keysight.SA.Data;

namespace Agilent.SA.Measurements
{
    /// <summary>
    /// Creates the combined WLAN mode's parameters and defines the enums they hold.
    /// </summary>
    public static class WlanModeParamFactory
    {
        /// <summary>
        /// The radio standards the mode measures.
        /// </summary>
        public enum RadioStd
        {
            a,
            b,
            g_OFDM,
            g_DSSS,
            n
        }

        /// <summary>
        /// The trade of measurement speed against accuracy.
        /// </summary>
        public enum MeasOptimization
        {
            Fast,
            Balanced,
            BestAccuracy
        }

        /// <summary>
        /// Creates a data dictionary holding the mode's parameters at their defaults.
        /// </summary>
        public static DataDictionary CreateParameters()
        {
            DataDictionary dictionary = new DataDictionary();
            dictionary.Add("RadioStd", new EnumParameter(RadioStd.a));
            dictionary.Add("MeasOptimization", new EnumParameter(MeasOptimization.BestAccuracy));
            dictionary.Add("TxOutputSpecOn", new BooleanParameter(true));
            dictionary.Add("ModAccuracyOn", new BooleanParameter(true));
            return dictionary;
        }
    }
}
