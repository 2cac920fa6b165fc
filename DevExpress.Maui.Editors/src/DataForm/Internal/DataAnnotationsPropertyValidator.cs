/*
 * Validates a proposed field value against the System.ComponentModel.DataAnnotations attributes on
 * a form item, as one link in a validator chain. Attributes are checked in order against the
 * form's data object. The first failing attribute ends the check, and its message becomes the
 * error.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System;
    using System.ComponentModel.DataAnnotations;

    internal class DataAnnotationsPropertyValidator : DataFormPropertyValidator {
        protected override ErrorInfo Validate(DataFormView dataForm, DataFormItem formItem, object newValue) {
            // When annotation validation is turned off on the form, every value passes this link
            // and later validators decide.
            if(dataForm.IgnoreDataAnnotationValidation) {
                return ErrorInfo.Valid();
            }

            if(formItem.CustomAttributes == null) {
                return ErrorInfo.Valid();
            }
            // The context names the field, so attributes that read MemberName or compare other
            // members of the data object can find it.
            var context = new ValidationContext(dataForm.DataObject) { MemberName = formItem.FieldName };
            foreach(Attribute attribute in formItem.CustomAttributes) {
                var validationAttribute = attribute as ValidationAttribute;
                if(validationAttribute == null) {
                    continue;
                }
                try {
                    if(validationAttribute.GetValidationResult(newValue, context) != ValidationResult.Success) {
                        return ErrorInfo.Error(GetErrorMessage(newValue, context, validationAttribute));
                    }
                } catch {
                    continue;
                }
            }
            return ErrorInfo.Valid();
        }

        /// <summary>
        /// Runs the attribute again to take the message from its ValidationResult. If that result
        /// is null or the call throws, the attribute's own ErrorMessage is used.
        /// </summary>
        string GetErrorMessage(object newValue, ValidationContext validationContext, ValidationAttribute attribute) {
            try {
                var validationResult = attribute.GetValidationResult(newValue, validationContext);
                if(validationResult != null) {
                    return validationResult.ErrorMessage;
                }
            } catch { }
            return attribute.ErrorMessage;
        }
    }
}
