// Stand-in for the analyzer framework's panel controls (Agilent.SA.Application.Controls): the
// base of framework panels and its Recall panel.
using Keysight.SA.Data;

namespace Agilent.SA.Application.Controls
{
    /// <summary>
    /// A framework panel, which may have no data dictionary.
    /// </summary>
    public class SoftPanel : SoftPanelInfo
    {
        public SoftPanel(IDataDictionary dataDictionary) : base(dataDictionary)
        {
        }
    }

    public class RecallPanel : SoftPanel
    {
        public RecallPanel() : base(null)
        {
            StateButton = new SoftKeyInfo { LabelText1 = "State", SupplementalText = "Register 1" };
            TraceUpdateButton = new SoftKeyInfo { LabelText1 = "Trace Update" };
            Add(StateButton);
            Add(TraceUpdateButton);
            Title = "Recall";
        }

        public ISoftKeyInfo StateButton { get; private set; }

        public ISoftKeyInfo TraceUpdateButton { get; private set; }
    }
}
