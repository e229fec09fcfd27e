// Stand-in for the framework's inspector attributes, which no registry serves. They are data for a
// blueprint editor that is not rebuilt; nothing here reads them.
using System;
using Slash.ECS.Inspector.Data;

namespace Slash.ECS.Inspector.Data {

    /// <summary>
    /// Shared base of the inspector attributes for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InspectorPropertyAttribute : Attribute {
        #region Public Properties

        public object Default { get; set; }

        public string Description { get; set; }

        public string Name { get; private set; }

        #endregion

        #region Public Methods and Operators

        public InspectorPropertyAttribute(string name) {
            this.Name = name;
        }

        #endregion
    }
}

namespace Slash.ECS.Inspector.Attributes {

    [AttributeUsage(AttributeTargets.Class)]
    public class InspectorComponentAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InspectorTypeAttribute : Attribute {
    }

    public class InspectorIntAttribute : InspectorPropertyAttribute {
        #region Public Methods and Operators

        public InspectorIntAttribute(string name) : base(name) {
        }

        #endregion
    }

    public class InspectorStringAttribute : InspectorPropertyAttribute {
        #region Public Methods and Operators

        public InspectorStringAttribute(string name) : base(name) {
        }

        #endregion
    }
}
