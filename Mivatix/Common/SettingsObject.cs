using System;
using System.Reflection;

namespace Mivatix.Common
{
    /// <summary>
    /// Base of the settings classes: SetDefaults puts back the values a new object has.
    /// </summary>
    public abstract class SettingsObject
    {
        public virtual void SetDefaults()
        {
            CopyFrom(Activator.CreateInstance(GetType()));
        }

        // Copies every public field and settable property of source (same type) onto this object.
        protected void CopyFrom(object source)
        {
            foreach (FieldInfo field in GetType().GetFields())
                field.SetValue(this, field.GetValue(source));
            foreach (PropertyInfo property in GetType().GetProperties())
                if (property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(this, property.GetValue(source, null), null);
        }
    }
}
