// Stand-in for the analyzer framework's soft panels (Agilent.SA.Application): a panel's keys,
// one-of-N lists and events, opened by its SoftPanelContainer.
using System;
using System.Collections.Generic;
using System.Linq;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>
    /// Names the panel that a key or hard key opens, and the arguments its constructor takes
    /// after the data dictionary.
    /// </summary>
    public class SoftPanelActivationInfo
    {
        public SoftPanelActivationInfo(Type panelType) : this(panelType, null)
        {
        }

        public SoftPanelActivationInfo(Type panelType, object[] args)
        {
            PanelType = panelType;
            Args = args;
        }

        public Type PanelType { get; private set; }

        public object[] Args { get; private set; }
    }

    /// <summary>
    /// Keys whose ButtonData values are the choices of one enum parameter.
    /// </summary>
    public class OneOfNInfoList
    {
        public OneOfNInfoList(IList<IOneOfNSelectionSoftKeyInfo> keys)
        {
            Keys = keys;
        }

        public IList<IOneOfNSelectionSoftKeyInfo> Keys { get; private set; }

        public IEnumParameter BindParameter { get; set; }
    }

    /// <summary>
    /// A panel of soft keys bound to the data dictionary.
    /// </summary>
    public class SoftPanelInfo
    {
        /// <summary>
        /// The branch context that goes back to the panel this one was opened from.
        /// </summary>
        public static readonly SoftPanelActivationInfo ReturnToPrevious = new SoftPanelActivationInfo(null);

        protected IDataDictionary _dataDictionary;

        public SoftPanelInfo(IDataDictionary dataDictionary)
        {
            _dataDictionary = dataDictionary;
            Keys = new List<SoftKeyInfo>();
            OneOfNInfoListCollection = new List<OneOfNInfoList>();
        }

        public string Name { get; set; }

        public string Title { get; set; }

        public int HelpContext { get; set; }

        /// <summary>
        /// Gets or sets the handler called each time the panel is opened.
        /// </summary>
        public EventHandler ActiveContext { get; set; }

        public List<SoftKeyInfo> Keys { get; private set; }

        public List<OneOfNInfoList> OneOfNInfoListCollection { get; private set; }

        public void Add(ISoftKeyInfo key)
        {
            Keys.Add((SoftKeyInfo)key);
        }

        public void AddBlankKey()
        {
            Keys.Add(new SoftKeyInfo { Enabled = false });
        }

        protected virtual void ConnectEvents()
        {
        }

        protected virtual void DisconnectEvents()
        {
        }

        internal void Activate()
        {
            ConnectEvents();
            if (ActiveContext != null)
                ActiveContext(this, EventArgs.Empty);
        }

        internal void Deactivate()
        {
            DisconnectEvents();
        }
    }

    /// <summary>
    /// The base of a mode's Mode Setup panel: builds its keys, then calls each EventHandler in the
    /// arguments with the panel as sender.
    /// </summary>
    public class ModeSetupPanelBaseInfo : SoftPanelInfo
    {
        public ModeSetupPanelBaseInfo(IDataDictionary dataDictionary, object[] args) : base(dataDictionary)
        {
            InitializeComponent();
            foreach (EventHandler handler in args.OfType<EventHandler>())
                handler(this, EventArgs.Empty);
        }

        protected virtual void InitializeComponent()
        {
        }
    }
}
