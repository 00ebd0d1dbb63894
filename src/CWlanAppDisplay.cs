using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements.CombinedWlan;

namespace Agilent.SA.CWlanApplication
{
    /// <summary>
    /// Main window for the combined WLAN mode; it sets up the measurement view, registers the
    /// export panel with save/recall, and wires the Mode Setup menu tree.
    /// </summary>
    public class CWlanAppDisplay : ApplicationView
    {

        #region Data Members

        private Container components;
        private EventConnectionManager m_eventConnectionManager;
        private WlanModeSetupUtility m_modeSetupPanelUtils;
        private Agilent.SA.Measurements.SoappExportPanel m_soappExportPanel;
        #endregion

        #region Constructors

        /// <summary>
        /// Required for serialization.
        /// </summary>
        public CWlanAppDisplay()
            : base()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// Primary constructor for the display.
        /// </summary>
        /// <param name="theStyle">To specify to the base class a style for the instrument.</param>
        /// <param name="theApp">The application</param>
        public CWlanAppDisplay(InstrumentStyle theStyle, IApplication theApp)
            : base(theStyle, theApp)
        {
            // Runs before anything else so that the components container exists before the later
            // setup steps.
            InitializeComponent();

            m_eventConnectionManager = new EventConnectionManager();
            // Uses DataDictionary and PanelBase from the base class, so it must come after the
            // base constructor has run.
            m_modeSetupPanelUtils = new WlanModeSetupUtility(DataDictionary, PanelBase,
                                                             m_eventConnectionManager);


            CreateExportPanel();

            CreateMeasurementDisplay();

            InitializeModeSoftPanel();

            InitializeRecallSoftPanel();

        }
        #endregion

        #region Construction utilities
        /// <summary>
        /// Dispose all used resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "WlanAppDisplay";
            this.Text = "Form1";
        }

        /// <summary>
        /// Registers an export panel built with no data dictionary as this application's Save
        /// panel.
        /// </summary>
        private void CreateExportPanel()
        {
            // Soapp Export Panel

            //Recall the Save/Recall service and cast it to an interface      
            ISaveRecallUI saveRecallUI =
                (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();
            SoftPanel soappExportPanel = new Agilent.SA.Measurements.SoappExportPanel(null);
           
            //register a save panel with the save/recall service
            saveRecallUI.Register(SaveRecallPanelType.Save, _application.Name, soappExportPanel);   

        }

        private void CreateMeasurementDisplay()
        {
            if (Application != null)
            {
                // We only have one Measurement
                IMeasurement meas = Application.GetMeasurement("CWLan");
                if ( meas != null )
                {
                    AddView( meas, typeof(CWlanViewContainer), null );
                }
                // The active measurement view is set only when the base class has a current view,
                // which AddView may have provided.
                if (_currentMeasView != null)
                    ActiveMeasurementView = (IMeasurementViewContainer)_currentMeasView;
            }
        }

        private void InitializeModeSoftPanel()
        {
 
        }

        private void InitializeRecallSoftPanel()
        {
            // turn off update trace button
            RecallPanel rcPanel = PanelBase.AppPanelProvider[typeof(RecallPanel)] as RecallPanel;

            if (rcPanel != null)
            {
                rcPanel.TraceUpdateButton.Visible = false;
                rcPanel.StateButton.SupplementalText = "";
            }
        }

        private void AddSaveRecallStuff()
        {
            //Recall the Save/Recall service and cast it to an interface      
            ISaveRecallUI saveRecallUI =
                (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();

            m_soappExportPanel = new Agilent.SA.Measurements.SoappExportPanel(DataDictionary, Application);
            
            //register a save panel with the save/recall service
            saveRecallUI.Register(SaveRecallPanelType.Save, _application.Name, m_soappExportPanel);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Opens Mode Setup panel
        /// </summary>
        protected override void ProcessModeSetup()
        {
            // The handler passed here is called by the Mode Setup panel so that help contexts and
            // branch targets can be attached to its keys.
            PanelBase.SetContext(new SoftPanelActivationInfo(typeof(ModeSetupPanelInfo), 
                                          new object[] { new System.EventHandler(OnModeSetupPanel) }));
        }


        /// <summary>
        /// Sets up individual menu keys on mode setup panel
        /// </summary>
        /// <param name="sender">Panel sending the request</param>
        /// <param name="ea">EventArgs are useless here</param>
        void OnModeSetupPanel(object sender, EventArgs ea)
        {
            // Handles only a ModeSetupPanelInfo sender; any other sender is ignored.
            ModeSetupPanelInfo info = sender as ModeSetupPanelInfo;
            if (info != null)
            {
                info.HelpContext = 31250;
                info.RadioKey.HelpContext = 31251;
                info.MeasKey.HelpContext= 5522;
                info.OptimizeKey.HelpContext = 5523;

                // Each branch key opens its submenu by panel type, so the submenu is built when
                // the key is pressed.
                info.RadioKey.BranchContext = new SoftPanelActivationInfo(typeof(RadioPanelInfo));
                info.OptimizeKey.BranchContext = new SoftPanelActivationInfo(typeof(MeasOptimizationPanelInfo));
                info.MeasKey.BranchContext = new SoftPanelActivationInfo(typeof(MeasConfigPanelInfo));
            }

        }

        #endregion


        #region Internal Methods

        /// <summary>
        /// Updates view to show appropriate measurement when
        /// another measurement is selected without closing display
        /// </summary>
        internal void CurrentMeasurementChanged()
        {

        }

        private delegate void MeasChangeDelegate();

        #endregion
    }

}
