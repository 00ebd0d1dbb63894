// Stand-in for the analyzer framework's application window (Agilent.SA.Application): the
// measurement view area, the soft-key column and the Mode Setup, Save and Recall hard keys.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>
    /// The soft-key column: shows the open panel's title and visible keys, and carries out
    /// presses.
    /// </summary>
    public class SoftPanelContainer : Panel
    {
        private const int KeyHeight = 36;

        private readonly IDataDictionary m_dataDictionary;
        private readonly Label m_title = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter };
        private readonly FlowLayoutPanel m_keys = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private SoftPanelInfo m_previous;

        public SoftPanelContainer(IDataDictionary dataDictionary)
        {
            m_dataDictionary = dataDictionary;
            AppPanelProvider = new Dictionary<Type, SoftPanel> { { typeof(RecallPanel), new RecallPanel() } };
            Controls.Add(m_keys);
            Controls.Add(m_title);
        }

        /// <summary>
        /// Gets the framework's own panels by type.
        /// </summary>
        public Dictionary<Type, SoftPanel> AppPanelProvider { get; private set; }

        public SoftPanelInfo CurrentPanel { get; private set; }

        /// <summary>
        /// Creates the panel that the context names, with the window's data dictionary, and opens it.
        /// </summary>
        public void SetContext(SoftPanelActivationInfo context)
        {
            object[] args = context.Args == null ? new object[] { m_dataDictionary }
                                                 : new object[] { m_dataDictionary, context.Args };
            Open((SoftPanelInfo)Activator.CreateInstance(context.PanelType, args));
        }

        /// <summary>
        /// Leaves the open panel and opens this one.
        /// </summary>
        public void Open(SoftPanelInfo panel)
        {
            if (CurrentPanel != null)
                CurrentPanel.Deactivate();
            m_previous = CurrentPanel;
            CurrentPanel = panel;
            panel.Activate();
            ShowKeys();
        }

        private void ShowKeys()
        {
            foreach (OneOfNInfoList list in CurrentPanel.OneOfNInfoListCollection)
            {
                foreach (SoftKeyInfo key in list.Keys)
                    key.Selected = list.BindParameter != null && Equals(key.ButtonData, list.BindParameter.Value);
            }
            m_title.Text = CurrentPanel.Title;
            m_keys.Controls.Clear();
            foreach (SoftKeyInfo key in CurrentPanel.Keys)
            {
                if (!key.Visible)
                    continue;
                key.Button = new Button { Enabled = key.Enabled, Size = new Size(Width - 8, KeyHeight) };
                key.Button.Click += delegate { Press(key); };
                key.ShowText();
                m_keys.Controls.Add(key.Button);
            }
        }

        private void Press(SoftKeyInfo key)
        {
            foreach (OneOfNInfoList list in CurrentPanel.OneOfNInfoListCollection)
            {
                if (list.BindParameter != null && list.Keys.Contains(key))
                    list.BindParameter.Value = key.ButtonData;
            }
            if (key.SelectedBooleanParameter != null)
                key.SelectedBooleanParameter.Value = !key.SelectedBooleanParameter.Value;

            if (key.BranchContext == SoftPanelInfo.ReturnToPrevious)
                Open(m_previous);
            else if (key.BranchContext != null)
                SetContext(key.BranchContext);
            else
                ShowKeys();
        }
    }

    /// <summary>
    /// The window of one application.
    /// </summary>
    public class ApplicationView : Form
    {
        protected IApplication _application;
        protected Control _currentMeasView;

        private readonly GroupBox m_viewArea = new GroupBox { Dock = DockStyle.Fill };
        private IMeasurementViewContainer m_activeMeasurementView;

        public ApplicationView()
        {
        }

        public ApplicationView(InstrumentStyle style, IApplication application)
        {
            _application = application;
            PanelBase = new SoftPanelContainer(DataDictionary) { Dock = DockStyle.Right, Width = 120 };
            FlowLayoutPanel hardKeys = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            hardKeys.Controls.Add(HardKey("Mode Setup", delegate { ProcessModeSetup(); }));
            hardKeys.Controls.Add(HardKey("Save", delegate
            {
                PanelBase.Open(InstrumentServiceProvider.GetService<SaveRecallService>()
                                   .GetPanel(SaveRecallPanelType.Save, _application.Name));
            }));
            hardKeys.Controls.Add(HardKey("Recall", delegate { PanelBase.Open(PanelBase.AppPanelProvider[typeof(RecallPanel)]); }));
            Controls.Add(m_viewArea);
            Controls.Add(PanelBase);
            Controls.Add(hardKeys);
        }

        public IApplication Application
        {
            get { return _application; }
        }

        public IDataDictionary DataDictionary
        {
            get { return _application.DataDictionary; }
        }

        public SoftPanelContainer PanelBase { get; private set; }

        /// <summary>
        /// Gets or sets the measurement view shown in the view area.
        /// </summary>
        public IMeasurementViewContainer ActiveMeasurementView
        {
            get { return m_activeMeasurementView; }
            set
            {
                m_activeMeasurementView = value;
                Control view = (Control)value;
                view.Dock = DockStyle.Fill;
                m_viewArea.Controls.Clear();
                m_viewArea.Controls.Add(view);
            }
        }

        /// <summary>
        /// Creates the measurement's view, with the arguments if they are an object[], and makes it
        /// the current one.
        /// </summary>
        public void AddView(IMeasurement measurement, Type viewType, object viewArgs)
        {
            _currentMeasView = (Control)Activator.CreateInstance(viewType, viewArgs as object[]);
            m_viewArea.Text = measurement.Name;
        }

        /// <summary>
        /// Carries out the Mode Setup hard key.
        /// </summary>
        protected virtual void ProcessModeSetup()
        {
        }

        private static Button HardKey(string text, EventHandler press)
        {
            Button key = new Button { Text = text, Width = 90 };
            key.Click += press;
            return key;
        }
    }
}
