// Stand-in for the analyzer framework's shared measurement panels (Agilent.SA.Measurements).
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;

namespace Agilent.SA.Measurements
{
    /// <summary>
    /// The panel that exports a measurement's results.
    /// </summary>
    public class SoappExportPanel : SoftPanel
    {
        public SoappExportPanel(IDataDictionary dataDictionary) : base(dataDictionary)
        {
            Title = "Export";
        }

        public SoappExportPanel(IDataDictionary dataDictionary, IApplication application) : this(dataDictionary)
        {
        }
    }
}
