/*
 * Returns an exception's message, taking the inner exception's message when a
 * TargetInvocationException from reflection wraps one; only one level is unwrapped.
 */
using System;
using System.Reflection;

namespace DevExpress.Maui.Core.Internal {
    public class ExceptionValidationMessageHelper {
        public static string GetMessage(Exception ex) {
            string message = ex.Message;
            TargetInvocationException tie = ex as TargetInvocationException;
            if(tie != null && tie.InnerException != null) {
                message = tie.InnerException.Message;
            }
            return message;
        }
    }
}
