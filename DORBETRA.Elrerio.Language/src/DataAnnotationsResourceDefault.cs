/*
 * Lets MVC validation attributes with no explicit error message take their message from a shared
 * resource class, by filling in the attribute's resource type and name as its validator is built.
 * The static ResourceType and ResourceNameFunc apply to every instance, so set them before
 * validators are created.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using System.Web.Mvc;


namespace DORBETRA.Elrerio.Language
{
    public class DataAnnotationsResourceDefault :
        DataAnnotationsModelValidator<ValidationAttribute>
    {
        public static Type ResourceType { get; set; }

        /// <summary>
        /// The default key is the attribute's runtime class name, so a RequiredAttribute looks up
        /// the entry RequiredAttribute.
        /// </summary>
        private static Func<ValidationAttribute, string> _resourceNameFunc = (ValidationAttribute attr) =>
        {
            return attr.GetType().Name;
        };

        public static Func<ValidationAttribute, string> ResourceNameFunc
        {
            get { return _resourceNameFunc; }
            set { _resourceNameFunc = value; }
        }

        public DataAnnotationsResourceDefault(
            ModelMetadata metadata,
            ControllerContext context,
            ValidationAttribute attribute)
          : base(metadata, context, attribute)
        {
            // An explicit message wins, and the attribute is left unchanged.
            if (!string.IsNullOrEmpty(Attribute.ErrorMessage))
            {
                return;
            }

            if (Attribute.ErrorMessageResourceType == null)
            {
                Attribute.ErrorMessageResourceType = ResourceType;
            }

            if (Attribute.ErrorMessageResourceName == null)
            {
                Attribute.ErrorMessageResourceName = ResourceNameFunc(Attribute);
            }
        }
    }
}
