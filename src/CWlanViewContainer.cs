using System.Windows.Forms;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements.CombinedWlan
{
    /// <summary>
    /// The view of the CWLan measurement.
    /// </summary>
    public class CWlanViewContainer : UserControl, IMeasurementViewContainer
    {
    }
}
