using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// Marks a field whose edits are logged, under the label given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ChangeTrackingAttribute : Attribute
    {
        public ChangeTrackingAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
