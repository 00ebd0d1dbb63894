using Agilent.SA.AppCommon;
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Keysight.SA.Data;

namespace Agilent.SA.CWlanApplication
{
    public class WlanModeSetupUtility
    {
        IDataDictionary m_dict;
        SoftPanelContainer m_softPanelContainer;
        EventConnectionManager m_eventConnectionManager;

        IEnumParameter m_radioStd;

        /// <summary>
        /// Leaves every field null and runs no binding step.
        /// </summary>
        public WlanModeSetupUtility()
        {
        }

        public WlanModeSetupUtility(IDataDictionary dict, SoftPanelContainer softPanelContainer,
                             EventConnectionManager eventConnectionManager)
        {
            m_dict = dict;
            m_softPanelContainer = softPanelContainer;
            m_eventConnectionManager = eventConnectionManager;

            // Runs before the panel and event setup, so m_radioStd is bound from the dictionary
            // before any later step could read it; every field it reads is assigned just above.
            BindData();
            AssignDataToPanel();
            InitializeButtonPressedEvents();
            InitializeValueChangedEvents();
        }

        private void BindData()
        {
            // Looks up the "RadioStd" entry and casts it to IEnumParameter; the cast throws if the
            // entry holds another parameter type.
            m_radioStd = (IEnumParameter)DDUtil.NullCheck(m_dict, "RadioStd");
        }

        private void AssignDataToPanel()
        {
         
        }

        private void InitializeButtonPressedEvents()
        {

        }

        private void InitializeValueChangedEvents()
        {

        }
    }
}
