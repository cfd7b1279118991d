/*
 * Supplies a display name read from a resource class: the given property name and resource type
 * are wrapped in a DisplayAttribute, whose GetName resolves the localized string on each read.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace DORBETRA.Elrerio.Language
{
    public class DisplayLanguageAttribute : DisplayNameAttribute
    {

        private DisplayAttribute display;
        public DisplayLanguageAttribute(string property, Type type)
        {
            display = new DisplayAttribute { ResourceType = type, Name = property };
        }
        public override string DisplayName
        {
            get
            {
                try
                {
                    return display.GetName();
                }
                catch
                {
                    // Any lookup failure returns this fixed text instead of throwing.
                    return "Recurso no encontrado";
                }
            }
        }
    }
}
