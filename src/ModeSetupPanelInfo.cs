/*
 * Builds the Mode Setup soft panel for the WLAN application and keeps the readback text on two of
 * its branch keys in step with the data dictionary. InitializeComponent creates the radio
 * standard, measurement configuration and optimization branch keys, places them after one blank
 * key and hooks OnActivated as the panel's activation handler. ConnectEvents and DisconnectEvents
 * attach and detach value-change handlers on the "RadioStd" and "MeasOptimization" enum
 * parameters. Activation and each value change route to the two readback methods, which map the
 * current enum value to the supplemental text shown under the matching key.
 */
using System;
using Agilent.SA.AppCommon;
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Keysight.SA.Data;

namespace Agilent.SA.CWlanApplication
{
    /// <summary>
    /// This class is used to provide the mode setup panel for the WLAN application.
    /// </summary>
    internal class ModeSetupPanelInfo : ModeSetupPanelBaseInfo
    {
        #region Private Variables
        /// <summary>
        /// Branch key whose supplemental text shows the current radio standard; it starts as
        /// "802.11a" and is rewritten by UpdateRadioStdReadback.
        /// </summary>
        private IBranchSoftKeyInfo m_radioStdButton;
        /// <summary>
        /// Branch key toward the measurement configuration panel; no readback text is kept for it.
        /// </summary>
        private IBranchSoftKeyInfo m_measCfgButton;
        /// <summary>
        /// Branch key whose supplemental text shows the optimization choice; its initial text
        /// "Accuracy" stays until UpdateMeasOptReadback rewrites it.
        /// </summary>
        private IBranchSoftKeyInfo m_measOptButton;
        
        #endregion

        #region Constructors
        /// <summary>
        /// Instantiates a mode setup panel that enables the user to choose the radio standard
        /// and various other configurations for the WLAN measurements
        /// </summary>
        /// <param name="dic">The measurement's data dictionary</param>
        /// <param name="args">An object array containing any parameters required for 
        /// initialization </param>
        public ModeSetupPanelInfo(IDataDictionary dic, object[] args) : base(dic, args)
        {
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Builds the branch keys and adds them to the panel after one blank key: radio standard,
        /// measurement configuration, then optimization.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            m_radioStdButton = SoftKeyInfoFactory.CreateInstance(m_radioStdButton);
            m_measCfgButton = SoftKeyInfoFactory.CreateInstance(m_measCfgButton);
            m_measOptButton = SoftKeyInfoFactory.CreateInstance(m_measOptButton);

            //
            // radioButton
            // 
            m_radioStdButton.ButtonStyle = BranchStyle.Panel;
            m_radioStdButton.HelpContext = 10515;
            m_radioStdButton.Enabled = true;
            m_radioStdButton.KeyState = SoftKeyStates.Enabled;
            m_radioStdButton.LabelText1 = "Radio STD";
            m_radioStdButton.Name = "m_radioStdButton";
            m_radioStdButton.UserEnabled = false;
            m_radioStdButton.SupplementalText = "802.11a";

            //
            // measuremnent configuration
            //
            m_measCfgButton.ButtonStyle = BranchStyle.None;
            m_measCfgButton.HelpContext = 10515;
            m_measCfgButton.Enabled = true;
            m_measCfgButton.KeyState = SoftKeyStates.Enabled;
            m_measCfgButton.LabelText1 = "Meas Config";
            m_measCfgButton.Name = "m_measCfgButton";
            m_measCfgButton.UserEnabled = false;

            m_measOptButton.ButtonStyle = BranchStyle.Panel;
            m_measOptButton.HelpContext = 10515;
            m_measOptButton.Enabled = true;
            m_measOptButton.KeyState = SoftKeyStates.Enabled;
            m_measOptButton.LabelText1 = "Optimization";
            m_measOptButton.Name = "m_measOptButton";
            m_measOptButton.UserEnabled = false;
            m_measOptButton.SupplementalText = "Accuracy";

            AddBlankKey();
            Add(m_radioStdButton);
            Add(m_measCfgButton);
            Add(m_measOptButton);
            
            Name = "Mode Setup";
            Title = "Mode Setup";
            ActiveContext = new System.EventHandler(OnActivated);
        }
         #endregion

        /// <summary>
        /// Subscribes to value changes of the two parameters shown as readback, after the base
        /// class connects its own events. A parameter missing from the dictionary, or not an
        /// IEnumParameter, is skipped here and in the readback methods alike, so its key keeps
        /// whatever text it already had.
        /// </summary>
        protected override void ConnectEvents()
        {
            base.ConnectEvents();

            IEnumParameter standard = _dataDictionary["RadioStd"] as IEnumParameter;
            if (standard != null)
            {
                standard.ValueChanged += new System.EventHandler(OnRadioStdValueChanged);
            }

            IEnumParameter measOptmization = _dataDictionary["MeasOptimization"] as IEnumParameter;
            if(measOptmization != null)
            {
                measOptmization.ValueChanged += new System.EventHandler(OnMeasOptValueChanged);
            }
        }

        /// <summary>
        /// Mirrors ConnectEvents by looking up the same two parameters again and detaching the
        /// handlers. Removing with a newly created delegate works because delegates compare equal
        /// when they wrap the same method on the same instance.
        /// </summary>
        protected override void DisconnectEvents()
        {
            base.DisconnectEvents();

            IEnumParameter standard = _dataDictionary["RadioStd"] as IEnumParameter;
            if (standard != null)
            {
                standard.ValueChanged -= new System.EventHandler(OnRadioStdValueChanged);
            }

            IEnumParameter measOptmization = _dataDictionary["MeasOptimization"] as IEnumParameter;
            if (measOptmization != null)
            {
                measOptmization.ValueChanged -= new System.EventHandler(OnMeasOptValueChanged);
            }
        }

        #region Properies

        /// <summary>
        /// Gets the branch key to the radio standard soft keys panel.
        /// </summary>
        public IBranchSoftKeyInfo RadioKey
        {
            get
            {
                // The display's mode setup handler uses this getter to set the key's help context
                // and point it at the radio standard panel.
                return m_radioStdButton;
            }
        }

        /// <summary>
        /// Gets the branch key to the measurement configuration soft keys panel.
        /// </summary>
        public IBranchSoftKeyInfo MeasKey
        {
            get
            {
                // The display's mode setup handler uses this getter to point the key at the
                // measurement configuration panel.
                return m_measCfgButton;
            }
        }

        /// <summary>
        /// Gets the branch key to the measurement optimization soft keys panel.
        /// </summary>
        public IBranchSoftKeyInfo OptimizeKey
        {
            get
            {
                // The display's mode setup handler uses this getter to point the key at the
                // measurement optimization panel.
                return m_measOptButton;
            }
        }

        #endregion


        #region Event Handler Methods  
        /// <summary>
        /// When this particular panel is opened, the Radio STD and Meas Opt readback in Branch Soft Keys are update
        /// </summary>
        private void OnActivated(object sender, EventArgs e)
        {
            // Both readbacks are refreshed on activation so the keys show the current values when
            // the panel opens, whatever changed before.
            UpdateRadioStdReadback();
            UpdateMeasOptReadback();
        }

        /// <summary>
        /// Raised by the "RadioStd" parameter once ConnectEvents has subscribed; only the radio key
        /// text is refreshed.
        /// </summary>
        private void OnRadioStdValueChanged(object sender, EventArgs e)
        {
            UpdateRadioStdReadback();
        }

        /// <summary>
        /// Raised by the "MeasOptimization" parameter once ConnectEvents has subscribed; only the
        /// optimization key text is refreshed.
        /// </summary>
        private void OnMeasOptValueChanged(object sender, EventArgs e)
        {
            UpdateMeasOptReadback();
        }

        #region Utility methods
        /// <summary>
        /// Reads "RadioStd" fresh from the dictionary on each call instead of using the event
        /// sender, so one method serves both activation and change events. For example, a value of
        /// RadioStd.g_DSSS sets the key text to "802.11g-DSSS"; any value outside the five listed
        /// cases falls to the default and shows "802.11a", the same as the key's initial text.
        /// </summary>
        private void UpdateRadioStdReadback()
        {
            IEnumParameter standard = _dataDictionary["RadioStd"] as IEnumParameter;
            if (standard != null)
            {
                WlanModeParamFactory.RadioStd value = (WlanModeParamFactory.RadioStd)standard.Value;
                switch (value)
                {
                    case WlanModeParamFactory.RadioStd.a:
                        {
                            m_radioStdButton.SupplementalText = "802.11a";
                            break;
                        }
                    case WlanModeParamFactory.RadioStd.b:
                        {
                            m_radioStdButton.SupplementalText = "802.11b";
                            break;
                        }
                        case WlanModeParamFactory.RadioStd.g_OFDM:
                        {
                            m_radioStdButton.SupplementalText = "802.11g-OFDM";
                            break;
                        }
                    case WlanModeParamFactory.RadioStd.g_DSSS:
                        {
                            m_radioStdButton.SupplementalText = "802.11g-DSSS";
                            break;
                        }
                    case WlanModeParamFactory.RadioStd.n:
                        {
                            m_radioStdButton.SupplementalText = "802.11n";
                            break;
                        }
                    default:
                        {
                            m_radioStdButton.SupplementalText = "802.11a";
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Follows the same pattern for "MeasOptimization": Fast shows "Fast", Balanced shows
        /// "Balanced", and BestAccuracy or any unlisted value shows "Best Accuracy".
        /// </summary>
        private void UpdateMeasOptReadback()
        {
            IEnumParameter measOpt = _dataDictionary["MeasOptimization"] as IEnumParameter;
            if (measOpt != null)
            {
                WlanModeParamFactory.MeasOptimization value = (WlanModeParamFactory.MeasOptimization)measOpt.Value;
                switch (value)
                {
                    case WlanModeParamFactory.MeasOptimization.BestAccuracy:
                        {
                            m_measOptButton.SupplementalText = "Best Accuracy";
                            break;
                        }
                    case WlanModeParamFactory.MeasOptimization.Balanced:
                        {
                            m_measOptButton.SupplementalText = "Balanced";
                            break;
                        }
                    case WlanModeParamFactory.MeasOptimization.Fast:
                        {
                            m_measOptButton.SupplementalText = "Fast";
                            break;
                        }

                    default:
                        {
                            m_measOptButton.SupplementalText = "Best Accuracy";
                            break;
                        }

                }
            }
        }
        #endregion

        #endregion

    }
}
