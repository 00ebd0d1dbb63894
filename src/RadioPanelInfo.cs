using Agilent.SA.Application;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;
using Agilent.SA.Measurements;

namespace Agilent.SA.CWlanApplication
{
    /// <summary>
    /// Provides the radio standard selection panel
    /// </summary>
    public class RadioPanelInfo : SoftPanelInfo
    {
        private IOneOfNSelectionSoftKeyInfo m_aButton;
        private IOneOfNSelectionSoftKeyInfo m_bButton;
        private IOneOfNSelectionSoftKeyInfo m_gDsssButton;
        private IOneOfNSelectionSoftKeyInfo m_gOfdmButton;
        private IOneOfNSelectionSoftKeyInfo m_nButton;

        /// <summary>
        /// Primary constructor for the panel
        /// </summary>
        /// <param name="dic">Contains the parameters to be passed to and from the FW</param>
        public RadioPanelInfo(IDataDictionary dic)
            : base(dic)
        {
            InitializePanel();

            // Order in this list is g-OFDM before g-DSSS, matching the order the keys are added to
            // the panel.
            OneOfNInfoList radioInfoList = new OneOfNInfoList
                (new[] { m_aButton, m_bButton, m_gOfdmButton,
                                                     m_gDsssButton, m_nButton });
            // Binds through the constructor argument; this is the same object the base class is
            // given.
            radioInfoList.BindParameter = dic["RadioStd"] as IEnumParameter;

            // Registering the list lets the panel keep exactly one of the five keys highlighted to
            // match the RadioStd parameter.
            OneOfNInfoListCollection.Add(radioInfoList);

            // Set the data for each of the OneOfN buttons
            BindData();
        }

        
        /// <summary>
        /// The enum value on each key is what the binding writes when that key is pressed and
        /// compares against to show the current selection.
        /// </summary>
        private void BindData()
        {
            m_aButton.ButtonData = WlanModeParamFactory.RadioStd.a;
            m_bButton.ButtonData = WlanModeParamFactory.RadioStd.b;
            m_gDsssButton.ButtonData = WlanModeParamFactory.RadioStd.g_DSSS;
            m_gOfdmButton.ButtonData = WlanModeParamFactory.RadioStd.g_OFDM;
            m_nButton.ButtonData = WlanModeParamFactory.RadioStd.n;
        }

        /// <summary>
        /// Initializes the panel making the single menu choice
        /// </summary>
        private void InitializePanel()
        {
            // Initialize the panel
            m_aButton = SoftKeyInfoFactory.CreateInstance(m_aButton);
            m_bButton = SoftKeyInfoFactory.CreateInstance(m_bButton);
            m_gDsssButton = SoftKeyInfoFactory.CreateInstance(m_gDsssButton);
            m_gOfdmButton = SoftKeyInfoFactory.CreateInstance(m_gOfdmButton);
            m_nButton = SoftKeyInfoFactory.CreateInstance(m_nButton);
            m_aButton.ButtonStyle = ImmediateActionStyle.Normal;
            m_aButton.LabelText1 = "802.11a";
            m_aButton.Name = "m_aButton";
            m_aButton.UserEnabled = false;
            // Each selection returns to the previous panel once the value is set.
            m_aButton.BranchContext = ReturnToPrevious;

            m_bButton.ButtonStyle = ImmediateActionStyle.Normal;
            m_bButton.LabelText1 = "802.11b";
            m_bButton.Name = "m_bButton";
            m_bButton.UserEnabled = false;
            m_bButton.BranchContext = ReturnToPrevious;

            m_gDsssButton.ButtonStyle = ImmediateActionStyle.Normal;
            m_gDsssButton.LabelText1 = "802.11g-DSSS";
            m_gDsssButton.Name = "m_gDsssButton";
            m_gDsssButton.UserEnabled = false;
            m_gDsssButton.BranchContext = ReturnToPrevious;

            m_gOfdmButton.ButtonStyle = ImmediateActionStyle.Normal;
            m_gOfdmButton.LabelText1 = "802.11g-OFDM";
            m_gOfdmButton.Name = "m_gOfdmButton";
            m_gOfdmButton.UserEnabled = false;
            m_gOfdmButton.BranchContext = ReturnToPrevious;

            m_nButton.ButtonStyle = ImmediateActionStyle.Normal;
            m_nButton.LabelText1 = "802.11n";
            m_nButton.Name = "m_nButton";
            m_nButton.UserEnabled = false;
            m_nButton.BranchContext = ReturnToPrevious;

            // Add order sets the screen order: a, b, g-OFDM, g-DSSS, n.
            Add(m_aButton);
            Add(m_bButton);
            Add(m_gOfdmButton);
            Add(m_gDsssButton);
            Add(m_nButton);
            Name = "RadioPanel";
            Title = "Radio STD";
        }

        #region Properies

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for radio A value.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo AStdKey
        {
            get { return m_aButton; }
        }

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for B value.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo BStdKey
        {
            get { return m_bButton; }
        }

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for OFDM value.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo GStdKey_OFDM
        {
            get { return m_gOfdmButton; }
        }

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for DSSS value.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo GStdKey_DSSS
        {
            get { return m_gDsssButton; }
        }

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for N value.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo NStdKey
        {
            get { return m_nButton; }
        }
        #endregion
    }
}
