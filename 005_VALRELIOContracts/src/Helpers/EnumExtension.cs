using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Resources;
using VALRELIO.Contracts.Properties;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Reads the display names of enum values (their [Display] attribute, whose names are keys of
    /// EnumResources) and parses enums from text.
    /// </summary>
    public static class EnumExtension
    {
        public static ResourceManager EnumResourceManager => EnumResources.ResourceManager;

        /// <summary>
        /// The display name of the value in the current UI culture; the value's own name when it
        /// has no [Display] attribute.
        /// </summary>
        public static string GetDisplayAttribute(Enum value)
        {
            var display = GetDisplay(value);
            return display != null ? display.GetName() : value.ToString();
        }

        /// <summary>
        /// The display name of the value, looked up in the given resources for the given culture
        /// (e.g. "en-US").
        /// </summary>
        public static string GetDisplayAttributeValue(Enum value, ResourceManager resourceManager, string cultureName)
        {
            var display = GetDisplay(value);
            if (display == null)
                return value.ToString();
            return resourceManager.GetString(display.Name, new CultureInfo(cultureName)) ?? display.Name;
        }

        public static T ParseEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        private static DisplayAttribute GetDisplay(Enum value)
        {
            var member = value.GetType().GetMember(value.ToString()).FirstOrDefault();
            return member == null ? null
                : (DisplayAttribute)Attribute.GetCustomAttribute(member, typeof(DisplayAttribute));
        }
    }
}
