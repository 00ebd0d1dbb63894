// Stand-in for the analyzer framework's soft keys (Agilent.SA.Application): the key interfaces
// that panels set up, and the one key class behind them.
using System.Windows.Forms;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public enum SoftKeyStates
    {
        Enabled
    }

    public enum BranchStyle
    {
        None,
        Panel
    }

    public enum ImmediateActionStyle
    {
        Normal
    }

    public enum RotaryStyle
    {
        Push
    }

    public interface ISoftKeyInfo
    {
        string Name { get; set; }

        string LabelText1 { get; set; }

        /// <summary>
        /// Gets or sets the readback shown under the label.
        /// </summary>
        string SupplementalText { get; set; }

        int HelpContext { get; set; }

        bool Enabled { get; set; }

        bool UserEnabled { get; set; }

        bool Visible { get; set; }

        SoftKeyStates KeyState { get; set; }
    }

    /// <summary>
    /// A key that opens another panel.
    /// </summary>
    public interface IBranchSoftKeyInfo : ISoftKeyInfo
    {
        BranchStyle ButtonStyle { get; set; }

        SoftPanelActivationInfo BranchContext { get; set; }
    }

    /// <summary>
    /// A key of a one-of-N choice; pressing it writes its ButtonData into its list's parameter.
    /// </summary>
    public interface IOneOfNSelectionSoftKeyInfo : ISoftKeyInfo
    {
        ImmediateActionStyle ButtonStyle { get; set; }

        SoftPanelActivationInfo BranchContext { get; set; }

        object ButtonData { get; set; }
    }

    /// <summary>
    /// A key that steps through its elements; a Push key toggles its boolean parameter.
    /// </summary>
    public interface IRotarySoftKeyInfo : ISoftKeyInfo
    {
        RotaryStyle ButtonStyle { get; set; }

        IBooleanParameter SelectedBooleanParameter { get; set; }

        /// <summary>
        /// Sets the texts shown for the boolean parameter's true and false values.
        /// </summary>
        void AddElement(string trueText, string falseText);
    }

    /// <summary>
    /// A soft key of any kind; the open panel's container shows it as a button.
    /// </summary>
    public class SoftKeyInfo : IBranchSoftKeyInfo, IOneOfNSelectionSoftKeyInfo, IRotarySoftKeyInfo
    {
        private string m_supplementalText;
        private string[] m_elements;

        public SoftKeyInfo()
        {
            Enabled = true;
            Visible = true;
        }

        public string Name { get; set; }

        public string LabelText1 { get; set; }

        public string SupplementalText
        {
            get { return m_supplementalText; }
            set
            {
                m_supplementalText = value;
                ShowText();
            }
        }

        public int HelpContext { get; set; }

        public bool Enabled { get; set; }

        public bool UserEnabled { get; set; }

        public bool Visible { get; set; }

        public SoftKeyStates KeyState { get; set; }

        BranchStyle IBranchSoftKeyInfo.ButtonStyle { get; set; }

        ImmediateActionStyle IOneOfNSelectionSoftKeyInfo.ButtonStyle { get; set; }

        RotaryStyle IRotarySoftKeyInfo.ButtonStyle { get; set; }

        public SoftPanelActivationInfo BranchContext { get; set; }

        public object ButtonData { get; set; }

        public IBooleanParameter SelectedBooleanParameter { get; set; }

        public void AddElement(string trueText, string falseText)
        {
            m_elements = new[] { trueText, falseText };
        }

        /// <summary>
        /// Gets or sets the button showing this key while its panel is open.
        /// </summary>
        internal Button Button { get; set; }

        /// <summary>
        /// Gets or sets whether this key is the current one of its one-of-N list.
        /// </summary>
        internal bool Selected { get; set; }

        /// <summary>
        /// Shows the label on the button, and under it the mark of the current choice, the
        /// boolean's element, or else the readback.
        /// </summary>
        internal void ShowText()
        {
            if (Button == null)
                return;
            string readback = SupplementalText;
            if (m_elements != null && SelectedBooleanParameter != null)
                readback = SelectedBooleanParameter.Value ? m_elements[0] : m_elements[1];
            if (Selected)
                readback = "(selected)";
            Button.Text = LabelText1 + "\n" + readback;
        }
    }

    public static class SoftKeyInfoFactory
    {
        /// <summary>
        /// Creates a key of the kind that the argument's type names; the argument itself is unused.
        /// </summary>
        public static T CreateInstance<T>(T key) where T : class
        {
            return new SoftKeyInfo() as T;
        }
    }
}
