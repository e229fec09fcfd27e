// Stand-in for the framework's attribute tables, which no registry serves.
using System.Collections.Generic;

namespace Slash.Collections.AttributeTables {

    /// <summary>
    /// Key/value pairs that configure a system or an entity's components.
    /// </summary>
    public interface IAttributeTable {
        int GetIntOrDefault(object key, int defaultValue);

        T GetValueOrDefault<T>(object key, T defaultValue);
    }

    /// <summary>
    /// Returns the stored value, or the default where the key is missing.
    /// </summary>
    public class AttributeTable : Dictionary<object, object>, IAttributeTable {
        #region Public Methods and Operators

        public int GetIntOrDefault(object key, int defaultValue) {
            return this.GetValueOrDefault(key, defaultValue);
        }

        public T GetValueOrDefault<T>(object key, T defaultValue) {
            object value;
            return this.TryGetValue(key, out value) ? (T) value : defaultValue;
        }

        #endregion
    }
}
