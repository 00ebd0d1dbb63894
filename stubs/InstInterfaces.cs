// Stand-in for the analyzer framework's instrument interfaces (Agilent.SA.InstInterfaces): the
// application and its measurements, and the save/recall service.
using System.Collections.Generic;
using Agilent.SA.Application.Controls;
using Keysight.SA.Data;

namespace Agilent.SA.InstInterfaces
{
    public enum InstrumentStyle
    {
        Default
    }

    public interface IMeasurement
    {
        string Name { get; }
    }

    /// <summary>
    /// A measurement known by its name.
    /// </summary>
    public class Measurement : IMeasurement
    {
        public Measurement(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface IApplication
    {
        string Name { get; }

        /// <summary>
        /// Gets the dictionary that the application's window and panels read.
        /// </summary>
        IDataDictionary DataDictionary { get; }

        /// <summary>
        /// Gets the measurement with this name, or null when the application has none.
        /// </summary>
        IMeasurement GetMeasurement(string name);
    }

    /// <summary>
    /// An application holding its data dictionary and measurements.
    /// </summary>
    public class InstrumentApplication : IApplication
    {
        private readonly IMeasurement[] m_measurements;

        public InstrumentApplication(string name, IDataDictionary dataDictionary, params IMeasurement[] measurements)
        {
            Name = name;
            DataDictionary = dataDictionary;
            m_measurements = measurements;
        }

        public string Name { get; private set; }

        public IDataDictionary DataDictionary { get; private set; }

        public IMeasurement GetMeasurement(string name)
        {
            foreach (IMeasurement measurement in m_measurements)
            {
                if (measurement.Name == name)
                    return measurement;
            }
            return null;
        }
    }

    /// <summary>
    /// The view of one measurement, shown in the window's measurement area.
    /// </summary>
    public interface IMeasurementViewContainer
    {
    }

    public enum SaveRecallPanelType
    {
        Save
    }

    public interface ISaveRecallService
    {
    }

    public interface ISaveRecallUI
    {
        /// <summary>
        /// Makes the panel the one shown for this kind of save or recall in the named application.
        /// </summary>
        void Register(SaveRecallPanelType type, string applicationName, SoftPanel panel);
    }

    /// <summary>
    /// Keeps the panels that applications register for save and recall.
    /// </summary>
    public class SaveRecallService : ISaveRecallService, ISaveRecallUI
    {
        private readonly Dictionary<string, SoftPanel> m_panels = new Dictionary<string, SoftPanel>();

        public void Register(SaveRecallPanelType type, string applicationName, SoftPanel panel)
        {
            m_panels[type + "/" + applicationName] = panel;
        }

        /// <summary>
        /// Gets the panel registered for this kind of save or recall in the named application.
        /// </summary>
        public SoftPanel GetPanel(SaveRecallPanelType type, string applicationName)
        {
            SoftPanel panel;
            m_panels.TryGetValue(type + "/" + applicationName, out panel);
            return panel;
        }
    }

    /// <summary>
    /// Hands out the instrument's services.
    /// </summary>
    public static class InstrumentServiceProvider
    {
        private static readonly SaveRecallService s_saveRecallService = new SaveRecallService();

        public static T GetService<T>() where T : class
        {
            return s_saveRecallService as T;
        }
    }
}
