using Agilent.SA.Application;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;
using Agilent.SA.Measurements;

namespace Agilent.SA.CWlanApplication
{
    /// <summary>
    /// Provides the measurement optimization panel
    /// </summary>
    public class MeasOptimizationPanelInfo : SoftPanelInfo
    { 
        private IOneOfNSelectionSoftKeyInfo m_FastButton;
        private IOneOfNSelectionSoftKeyInfo m_BalancedButton;
        private IOneOfNSelectionSoftKeyInfo m_AccuracyButton;   

        /// <summary>
        /// Primary constructor for the panel
        /// </summary>
        /// <param name="dic">Contains the parameters to be passed to and from the FW</param>
        public MeasOptimizationPanelInfo(IDataDictionary dic)
            : base(dic)
        {
            // The buttons must exist before the list is built, because the list captures the three
            // key references passed to it.
            InitializePanel();

            // The list makes the three keys mutually exclusive and keeps the selected key in step
            // with the bound enum parameter.
            OneOfNInfoList measOptInfoList = new OneOfNInfoList
                (new[] { m_FastButton, m_BalancedButton, m_AccuracyButton });

            //Bind           
            measOptInfoList.BindParameter = _dataDictionary["MeasOptimization"] as IEnumParameter;
            
            // Registering the list with the panel is what lets it drive the one-of-N highlight.
            OneOfNInfoListCollection.Add(measOptInfoList);

            // Set the data for each of the OneOfN buttons
            BindData();
        }

        
        /// <summary>
        /// Each key carries the enum value it writes to the optimization parameter when pressed;
        /// the values must match the parameter's enum type or the binding cannot match the
        /// selection.
        /// </summary>
        private void BindData()
        {
            m_FastButton.ButtonData = WlanModeParamFactory.MeasOptimization.Fast;
            m_BalancedButton.ButtonData = WlanModeParamFactory.MeasOptimization.Balanced;
            m_AccuracyButton.ButtonData = WlanModeParamFactory.MeasOptimization.BestAccuracy;
        }

        /// <summary>
        /// Initializes the panel making the single menu choice
        /// </summary>
        private void InitializePanel()
        {
            // Initialize the panel
            m_FastButton = SoftKeyInfoFactory.CreateInstance(m_FastButton);
            m_BalancedButton = SoftKeyInfoFactory.CreateInstance(m_BalancedButton);
            m_AccuracyButton = SoftKeyInfoFactory.CreateInstance(m_AccuracyButton);
            m_FastButton.ButtonStyle = ImmediateActionStyle.Normal;               
            m_FastButton.LabelText1 = "Fast"; 
            m_FastButton.Name = "m_FastButton";
            m_FastButton.UserEnabled = false;
            // Pressing a choice sets the value and then returns to the previous panel instead of
            // staying on this menu.
            m_FastButton.BranchContext = ReturnToPrevious;

            m_BalancedButton.ButtonStyle = ImmediateActionStyle.Normal;
            m_BalancedButton.LabelText1 = "Balanced";
            m_BalancedButton.Name = "m_BalancedButton";
            m_BalancedButton.UserEnabled = false;
            m_BalancedButton.BranchContext = ReturnToPrevious;

            m_AccuracyButton.ButtonStyle = ImmediateActionStyle.Normal; 
            m_AccuracyButton.LabelText1 = "Best Accuracy";
            m_AccuracyButton.Name = "m_AccuracyButton";
            m_AccuracyButton.UserEnabled = false;
            m_AccuracyButton.BranchContext = ReturnToPrevious;
            
            // Add order fixes the on-screen order: Fast, Balanced, Best Accuracy.
            Add(m_FastButton);
            Add(m_BalancedButton);
            Add(m_AccuracyButton);
            Name = "MeasOptimizationPanelInfo";
            Title = "Meas Optimization";
        }

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for fast selection.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo FastKey
        {
            get { return m_FastButton; }
        }

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for balance selection.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo BalanceKey
        {
            get { return m_BalancedButton; }
        }

        /// <summary>
        /// Get the <see cref="IOneOfNSelectionSoftKeyInfo"/> for accuracy selection.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo AccuracyKey
        {
            get { return m_AccuracyButton; }
        }        
    }

}
