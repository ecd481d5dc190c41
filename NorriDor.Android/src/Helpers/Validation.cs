/*
 * Checks a form value and returns a ValidationResult holding a pass flag and, on failure, the
 * localized required-field message.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace NorriDor.Android.Helpers
{
    public static class Validation
    {
        public static ValidationResult NotEmptyCheck(string value, Context context)
        {
            ValidationResult validationResult;
            // Only the exact empty string fails. Null and whitespace-only values pass, with a null
            // ErrorMessage.
            if (value != string.Empty)
            {
                validationResult = new ValidationResult(true, null);
            }
            else
            {
                validationResult = new ValidationResult(false, context.Resources.GetText(global::NorriDor.Android.Resource.String.RequiredField));
            }
            return validationResult;
        }
    }
    public class ValidationResult
    {
        public bool Result { get; set; }
        public string ErrorMessage { get; set; }
        public ValidationResult(bool result, string message)
        {
            this.Result = result;
            this.ErrorMessage = message;
        }
    }
}
