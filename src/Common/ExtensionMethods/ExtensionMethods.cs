using System;
using System.ComponentModel;
using System.Reflection;

namespace GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The Polish text of an enum value: its Description, or its name when it has none.
        /// </summary>
        public static string GetString(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field?.GetCustomAttribute<DescriptionAttribute>();
            return description != null ? description.Description : value.ToString();
        }

        public static string ToPolishString(this bool value)
        {
            return value ? "Tak" : "Nie";
        }
    }
}
