/*
 * Turns exceptions into text for the user and for crash reports. Titles and messages come from app
 * resources unless the exception is a UserFriendlyException, whose own reason and description are
 * used instead. GetDebugInfo writes out the whole inner-exception chain. GetErrorMessage can
 * append that text, and ReportNonFatalException sends it to Crashlytics together with the caller's
 * member, file and line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Firebase.Crashlytics;
using LanvaNix.Library.Exceptions;

namespace LanvaNix.ExtensionMethods
{
    public static class ExceptionExtensions
    {
        public static string GetErrorTitle(this Exception exception)
        {
            string errorTitle = Resources.Strings.AppRes.Error;

            if (exception is UserFriendlyException userFriendlyException)
            {
                errorTitle = userFriendlyException.UserFriendlyReason;
            }

            return errorTitle;
        }

        public static string GetErrorMessage(this Exception exception, bool generateDebugInfo = false)
        {
            string errorMessage = Resources.Strings.AppRes.SorryAnUnknownErrorHasOccurred;

            if (exception is UserFriendlyException userFriendlyException)
            {
                errorMessage = userFriendlyException.UserFriendlyDescription;
            }

            if (generateDebugInfo)
            {
                string debugInfo = exception.GetDebugInfo();
                // Only the debug text is added after the message, which stays first and is
                // separated by a blank line.
                errorMessage += "\n\nDebug Info:\n" + debugInfo;
            }

            return errorMessage;
        }

        public static void ReportNonFatalException(this string message, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // The caller info is passed on explicitly, so the report names the original call site
            // rather than this overload. The wrapping exception is never thrown, so the stack
            // trace in its report is empty.
            ReportNonFatalException(new Exception(message), memberName, sourceFilePath, sourceLineNumber);
        }

        public static void ReportNonFatalException(this Exception error, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // A null error leaves both the type and the message null, and the report is still
            // attempted.
            string errorType = error?.GetType().FullName;
            string message = error?.GetDebugInfo();

            try
            {
                var exceptionModel = new ExceptionModel(errorType, $"Message: {message}\nMember Name: {memberName}\nSource File Path: {sourceFilePath}\nSource Line Number: {sourceLineNumber}");

                // Any failure while building or recording the report is swallowed, so reporting an
                // error never raises a new one.
                Crashlytics.SharedInstance.RecordExceptionModel(exceptionModel);
            }
            catch (Exception)
            {
            }
        }

        private static string GetDebugInfo(this Exception error)
        {
            StringBuilder debugInfo = new StringBuilder();

            // Walks from the outer exception down through InnerException and writes one block per
            // level, outermost first, each ended by a dashed separator.
            for (Exception exception = error; exception != null; exception = exception.InnerException)
            {
                debugInfo.AppendLine($"Exception Type: {exception.GetType().FullName}");
                debugInfo.AppendLine($"Message: {exception.Message}");
                debugInfo.AppendLine($"Stack Trace: {exception.StackTrace}");
                debugInfo.AppendLine("--------------------------------------------------");
            }

            return debugInfo.ToString();
        }
    }
}
