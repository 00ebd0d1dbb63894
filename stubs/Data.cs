// Stand-in for the analyzer framework's data dictionary (Keysight.SA.Data): named parameters
// that raise ValueChanged when their value changes.
using System;
using System.Collections.Generic;

namespace Keysight.SA.Data
{
    /// <summary>
    /// The parameters of a mode, found by name.
    /// </summary>
    public interface IDataDictionary
    {
        /// <summary>
        /// Gets the parameter with this name, or null when there is none.
        /// </summary>
        object this[string name] { get; }
    }

    /// <summary>
    /// A parameter holding one value of an enum.
    /// </summary>
    public interface IEnumParameter
    {
        object Value { get; set; }

        event EventHandler ValueChanged;
    }

    /// <summary>
    /// A parameter holding a boolean.
    /// </summary>
    public interface IBooleanParameter
    {
        bool Value { get; set; }
    }

    /// <summary>
    /// A data dictionary filled by name.
    /// </summary>
    public class DataDictionary : Dictionary<string, object>, IDataDictionary
    {
        object IDataDictionary.this[string name]
        {
            get
            {
                object parameter;
                TryGetValue(name, out parameter);
                return parameter;
            }
        }
    }

    /// <summary>
    /// A parameter that raises ValueChanged when its value changes.
    /// </summary>
    public class Parameter<T>
    {
        private T m_value;

        public Parameter(T value)
        {
            m_value = value;
        }

        public event EventHandler ValueChanged;

        public T Value
        {
            get { return m_value; }
            set
            {
                if (!Equals(m_value, value))
                {
                    m_value = value;
                    if (ValueChanged != null)
                        ValueChanged(this, EventArgs.Empty);
                }
            }
        }
    }

    public class EnumParameter : Parameter<object>, IEnumParameter
    {
        public EnumParameter(Enum value) : base(value)
        {
        }
    }

    public class BooleanParameter : Parameter<bool>, IBooleanParameter
    {
        public BooleanParameter(bool value) : base(value)
        {
        }
    }
}
