/*
 * Defines the "Meas Config" soft panel with two push-style rotary keys, one for transmit output
 * spec and one for modulation accuracy. The constructor builds and adds both keys before setting
 * the panel's name and title. Each key shows On and Off elements tied to a boolean parameter read
 * from the data dictionary, and read-only properties expose the keys to callers.
 */
using Agilent.SA.Application;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Keysight.SA.Data;


namespace Agilent.SA.CWlanApplication
{
    public class MeasConfigPanelInfo : SoftPanelInfo
    {

        /// <summary>
        /// Bound to the "TxOutputSpecOn" boolean parameter; stays null until InitializePanel runs
        /// from the constructor.
        /// </summary>
        protected IRotarySoftKeyInfo m_TxSpecButton;
        /// <summary>
        /// Bound to the "ModAccuracyOn" boolean parameter; created in InitializePanel alongside the
        /// transmit key.
        /// </summary>
        protected IRotarySoftKeyInfo m_ModAccuracyButton;

        public MeasConfigPanelInfo(IDataDictionary data) : base(data)
        {
            InitializePanel();
            this.Name = "MeasConfigPanelInfo";
            this.Title = "Meas Config";
        }

        /// <summary>
        /// Both keys get the same settings apart from label, name and dictionary key. If a
        /// dictionary entry is missing or is not an IBooleanParameter, the as cast gives null, and
        /// that null is what the key is bound to.
        /// </summary>
        private void InitializePanel()
        {
            m_TxSpecButton = SoftKeyInfoFactory.CreateInstance(m_TxSpecButton);
            m_TxSpecButton.LabelText1 = "TxOutputSpec";
            m_TxSpecButton.ButtonStyle = RotaryStyle.Push;
            m_TxSpecButton.Enabled = true;
            m_TxSpecButton.KeyState = SoftKeyStates.Enabled;
            m_TxSpecButton.Name = "m_TxSpecButton";
            m_TxSpecButton.UserEnabled = false;
            m_TxSpecButton.Visible = true;
            m_TxSpecButton.AddElement("On", "Off");
            m_TxSpecButton.SelectedBooleanParameter = _dataDictionary["TxOutputSpecOn"] as IBooleanParameter;
            m_TxSpecButton.HelpContext = 14527;

            m_ModAccuracyButton = SoftKeyInfoFactory.CreateInstance(m_ModAccuracyButton);
            m_ModAccuracyButton.LabelText1 = "Mod Accuracy";
            m_ModAccuracyButton.ButtonStyle = RotaryStyle.Push;
            m_ModAccuracyButton.Enabled = true;
            m_ModAccuracyButton.KeyState = SoftKeyStates.Enabled;
            m_ModAccuracyButton.Name = "m_ModAccuracyButton";
            m_ModAccuracyButton.UserEnabled = false;
            m_ModAccuracyButton.Visible = true;
            m_ModAccuracyButton.AddElement("On", "Off");
            m_ModAccuracyButton.SelectedBooleanParameter = _dataDictionary["ModAccuracyOn"] as IBooleanParameter;
            m_ModAccuracyButton.HelpContext = 14527;

            // Keys are added in this order, transmit output spec first and modulation accuracy
            // second.
            Add(m_TxSpecButton);
            Add(m_ModAccuracyButton);
        }

        /// <summary>
        /// Gets the <see cref="IRotarySoftKeyInfo"/> for transmit spectrum.
        /// </summary>
        public IRotarySoftKeyInfo TxSpecKey
        {
            get
            {
                return m_TxSpecButton;
            }
        }

        /// <summary>
        /// Gets the <see cref="IRotarySoftKeyInfo"/> for modulation accuracy.
        /// </summary>
        public IRotarySoftKeyInfo ModAccKey
        {
            get
            {
                return m_ModAccuracyButton;
            }
        }
    }
}
