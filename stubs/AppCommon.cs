// Stand-in for the analyzer framework's common application helpers (Agilent.SA.AppCommon).
using System;
using Keysight.SA.Data;

namespace Agilent.SA.AppCommon
{
    /// <summary>
    /// Keeps a window's event connections; the stand-in has none to keep.
    /// </summary>
    public class EventConnectionManager
    {
    }

    public static class DDUtil
    {
        /// <summary>
        /// Gets the named entry of the dictionary, refusing one that is missing.
        /// </summary>
        public static object NullCheck(IDataDictionary dictionary, string name)
        {
            object entry = dictionary[name];
            if (entry == null)
                throw new ArgumentException("The data dictionary has no entry " + name, "name");
            return entry;
        }
    }
}
