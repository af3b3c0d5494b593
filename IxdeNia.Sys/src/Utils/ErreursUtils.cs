/*
 * Turns exception chains into readable text and pulls single members out of them. Each chain is
 * flattened into a list by following InnerException, either outermost first or innermost first.
 * ExceptionToString walks that list and numbers each entry from 1. The flag-driven variant picks
 * member formatters from the ExceptionMemberToString bits, keys each by a resource template and
 * calls every one for each exception; the per-member methods test the same bit again and return
 * null to drop a line. Other helpers search the chain for an exception of a given type, build
 * wrapper exceptions for unhandled or Win32 errors, and test whether a whole chain is
 * serializable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.ComponentModel;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;

namespace IxdeNia.Sys.Utils
{
    public static class ErreursUtils
    {
        /// <summary>
        /// Flattens the InnerException chain innermost first: each exception is inserted at index
        /// 0, so for A wrapping B wrapping C the list is [C, B, A].
        /// </summary>
        private static List<Exception> ByOrderExcept(Exception exception)
        {
            List<Exception> ret = new List<Exception>();
            for (; ClassUtils.Assigned(exception); exception = exception.InnerException)
            {
                ret.Insert(0, exception);
            }
            return ret;
        }

        /// <summary>
        /// Same walk, but each exception is appended, so the outermost comes first: A wrapping B
        /// wrapping C gives [A, B, C].
        /// </summary>
        private static List<Exception> ByOrderCatchExcept(Exception exception)
        {
            List<Exception> ret = new List<Exception>();
            for (; ClassUtils.Assigned(exception); exception = exception.InnerException)
            {
                ret.Add(exception);
            }
            return ret;
        }

        /// <summary>
        /// Formats one member into the template: its first placeholder (the heading before the line
        /// break) is left empty and the second receives the text (the assembly's takes its URL in a
        /// third). Returns null
        /// when the member is not selected in MemberToString or is empty, so callers can skip the
        /// line.
        /// </summary>
        public static string TargetSiteNameException(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            string TargetSiteName = TargetSiteNameException(exception, MemberToString);
            if (!STRUtils.IsNullOrEmpty(TargetSiteName))
                return STRUtils.Format(provider, template, String.Empty, TargetSiteName);
            return null;
        }

        public static string MessageException(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            string Message = MessageException(exception, MemberToString);
            if (!STRUtils.IsNullOrEmpty(Message))
                return STRUtils.Format(provider, template, String.Empty, Message);
            return null;
        }

        public static string StackException(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            string Stack = StackException(exception, MemberToString);
            if (!STRUtils.IsNullOrEmpty(Stack))
                return STRUtils.Format(provider, template, String.Empty, Stack);
            return null;
        }

        public static string HelperLinkException(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            string HelperLink = HelperLinkException(exception, MemberToString);
            if (!STRUtils.IsNullOrEmpty(HelperLink))
                return STRUtils.Format(provider, template, String.Empty, HelperLink);
            return null;
        }

        public static string SourceException(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            string Source = SourceException(exception, MemberToString);
            if (!STRUtils.IsNullOrEmpty(Source))
                return STRUtils.Format(provider, template, String.Empty, Source);
            return null;
        }

        public static string AssemblyNameException(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            string memberName = AssemblyNameException(exception, MemberToString);
            if (!STRUtils.IsNullOrEmpty(memberName))
                return STRUtils.Format(provider, template, String.Empty, memberName, exception.GetType().Assembly.CodeBase);
            return null;
        }

        public static string TypeNameException(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            string memberName = TypeNameException(exception, MemberToString);
            if (!STRUtils.IsNullOrEmpty(memberName))
                return STRUtils.Format(provider, template, String.Empty, memberName);
            return null;
        }

        /// <summary>
        /// These overloads take no provider; each forwards to its IFormatProvider counterpart with
        /// CultureInfo.CurrentCulture, so templates are formatted with the current thread's
        /// culture.
        /// </summary>
        public static string TargetSiteNameException(string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            return ErreursUtils.TargetSiteNameException(CultureInfo.CurrentCulture, template, exception, MemberToString);
        }

        public static string MessageException(string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            return ErreursUtils.MessageException(CultureInfo.CurrentCulture, template, exception, MemberToString);
        }

        public static string StackException(string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            return ErreursUtils.StackException(CultureInfo.CurrentCulture, template, exception, MemberToString);
        }

        public static string HelperLinkException(string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            return ErreursUtils.HelperLinkException(CultureInfo.CurrentCulture, template, exception, MemberToString);
        }

        public static string SourceException(string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            return ErreursUtils.SourceException(CultureInfo.CurrentCulture, template, exception, MemberToString);
        }

        public static string AssemblyNameException(string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            return ErreursUtils.AssemblyNameException(CultureInfo.CurrentCulture, template, exception, MemberToString);
        }

        public static string TypeNameException(string template, Exception exception, ExceptionMemberToString MemberToString)
        {
            return ErreursUtils.TypeNameException(CultureInfo.CurrentCulture, template, exception, MemberToString);
        }

        /// <summary>
        /// Builds the faulting method's text only when the exception has a TargetSite and the
        /// TargetSiteName bit is set; otherwise it returns null, which the template overload treats
        /// as nothing to print.
        /// </summary>
        public static string TargetSiteNameException(Exception exception, ExceptionMemberToString MemberToString)
        {
            if (exception.TargetSite != null && ((MemberToString & ExceptionMemberToString.TargetSiteName) == ExceptionMemberToString.TargetSiteName))
            {
                StringBuilder builder = new StringBuilder();
                // The declaring-type prefix is optional, and when both type flags are set the full
                // name wins because it is tested first. With TargetSiteNameTypeName alone, a
                // method Run on a class Worker gives "Worker.Run".
                if ((MemberToString & ExceptionMemberToString.TargetSiteNameTypeFullName) == ExceptionMemberToString.TargetSiteNameTypeFullName)
                {
                    builder.Append(exception.TargetSite.DeclaringType.FullName);
                    builder.Append(".");
                }
                else if ((MemberToString & ExceptionMemberToString.TargetSiteNameTypeName) == ExceptionMemberToString.TargetSiteNameTypeName)
                {
                    builder.Append(exception.TargetSite.DeclaringType.Name);
                    builder.Append(".");
                }
                // With the signature flag, the method text comes from
                // ReflexionUtils.GetSignature_BodyMethodeInfo, and its boolean is chosen by the
                // full-name-type flag; without the signature flag only the bare method name is
                // appended.
                if ((MemberToString & ExceptionMemberToString.TargetSiteNameSignature) == ExceptionMemberToString.TargetSiteNameSignature)
                {
                    if ((MemberToString & ExceptionMemberToString.TargetSiteNameSignatureFullNameType) == ExceptionMemberToString.TargetSiteNameSignatureFullNameType)
                        builder.Append(ReflexionUtils.GetSignature_BodyMethodeInfo(exception.TargetSite, true));
                    else
                        builder.Append(ReflexionUtils.GetSignature_BodyMethodeInfo(exception.TargetSite, false));
                }
                else
                {
                    builder.Append(exception.TargetSite.Name);
                }
                return builder.ToString();
            }
            return null;
        }

        /// <summary>
        /// The simple members below follow one rule: return the Exception property when its flag
        /// bit is set, else null. The property itself may also be null or empty, and the template
        /// overloads skip the line in either case.
        /// </summary>
        public static string MessageException(Exception exception, ExceptionMemberToString MemberToString)
        {
            if ((MemberToString & ExceptionMemberToString.Message) == ExceptionMemberToString.Message)
            {
                return exception.Message;
            }
            return null;
        }

        public static string StackException(Exception exception, ExceptionMemberToString MemberToString)
        {
            if ((MemberToString & ExceptionMemberToString.Stack) == ExceptionMemberToString.Stack)
            {
                return exception.StackTrace;
            }
            return null;
        }

        public static string HelperLinkException(Exception exception, ExceptionMemberToString MemberToString)
        {
            if ((MemberToString & ExceptionMemberToString.HelperLink) == ExceptionMemberToString.HelperLink)
            {
                return exception.HelpLink;
            }
            return null;
        }

        public static string SourceException(Exception exception, ExceptionMemberToString MemberToString)
        {
            if ((MemberToString & ExceptionMemberToString.Source) == ExceptionMemberToString.Source)
            {
                return exception.Source;
            }
            return null;
        }

        public static string AssemblyNameException(Exception exception, ExceptionMemberToString MemberToString)
        {
            if ((MemberToString & ExceptionMemberToString.ExceptionAssemblyName) == ExceptionMemberToString.ExceptionAssemblyName)
            {
                // When ExceptionAssemblyFullName is also set, the full display name is returned;
                // otherwise only the simple name from GetName(). Both describe the assembly that
                // defines the exception's type.
                if ((MemberToString & ExceptionMemberToString.ExceptionAssemblyFullName) == ExceptionMemberToString.ExceptionAssemblyFullName)
                    return exception.GetType().Assembly.FullName;
                return exception.GetType().Assembly.GetName().Name;
            }
            return null;
        }

        public static string TypeNameException(Exception exception, ExceptionMemberToString MemberToString)
        {
            if ((MemberToString & ExceptionMemberToString.ExceptionTypeName) == ExceptionMemberToString.ExceptionTypeName)
            {
                // Type names follow the same pattern: FullName when ExceptionTypeFullName is also
                // set, otherwise the short Name.
                if ((MemberToString & ExceptionMemberToString.ExceptionTypeFullName) == ExceptionMemberToString.ExceptionTypeFullName)
                    return exception.GetType().FullName;
                return exception.GetType().Name;
            }
            return null;
        }

        /// <summary>
        /// Maps one ExceptionFindMember value straight to one string, with no flag tests and no
        /// combining. The type-name cases return only the declaring type, and the two signature
        /// cases differ only in the boolean passed to the signature helper.
        /// </summary>
        private static string InnerGetMemberException(Exception exception, ExceptionFindMember findMember)
        {
            switch (findMember)
            {
                case ExceptionFindMember.TypeName:
                    return exception.GetType().Name;
                case ExceptionFindMember.TypeFullName:
                    return exception.GetType().FullName;
                case ExceptionFindMember.AssemblyName:
                    return exception.GetType().Assembly.GetName().Name;
                case ExceptionFindMember.AssemblyFullName:
                    return exception.GetType().Assembly.FullName;
                case ExceptionFindMember.Message:
                    return exception.Message;
                case ExceptionFindMember.Stack:
                    return exception.StackTrace;
                case ExceptionFindMember.HelperLink:
                    return exception.HelpLink;
                case ExceptionFindMember.Source:
                    return exception.Source;
                case ExceptionFindMember.TargetSiteName:
                    return exception.TargetSite.Name;
                case ExceptionFindMember.TargetSiteNameTypeName:
                    return exception.TargetSite.DeclaringType.Name;
                case ExceptionFindMember.TargetSiteNameTypeFullName:
                    return exception.TargetSite.DeclaringType.FullName;
                case ExceptionFindMember.TargetSiteNameSignature:
                    return ReflexionUtils.GetSignature_BodyMethodeInfo(exception.TargetSite, false);
                case ExceptionFindMember.TargetSiteNameSignatureFullNameType:
                    return ReflexionUtils.GetSignature_BodyMethodeInfo(exception.TargetSite, true);
            }
            // A value not handled by any case ends here and raises ITCException instead of
            // returning null.
            throw new ITCException();
        }

        /// <summary>
        /// This is the shortest form: no stack trace, and the chain is listed innermost first.
        /// </summary>
        public static string ExceptionToString(this Exception exception)
        {
            return ExceptionToString(exception, false);
        }

        /// <summary>
        /// Forwards with byOrderExcept true, so the innermost exception is printed as number 1.
        /// </summary>
        public static string ExceptionToString(this Exception in_Exception, bool in_IncludePile)
        {
            return ExceptionToString(in_Exception, in_IncludePile, true);
        }

        /// <summary>
        /// Used when IncludeNumException is set: the running number goes into the template's second
        /// placeholder and the first is left empty, as in the member formatters.
        /// </summary>
        private static string NumberException(IFormatProvider provider, string template, int value)
        {
            return STRUtils.Format(provider, template, String.Empty, value);
        }

        /// <summary>
        /// Has the number delegate's signature but returns null. The caller then skips the
        /// numbering line, so the loop needs no flag test of its own.
        /// </summary>
        private static string EmptyNumberException(IFormatProvider provider, string template, int value)
        {
            return null;
        }

        /// <summary>
        /// The stack template may contain the literal four characters \r\n; these are replaced,
        /// ignoring case, by Environment.NewLine.
        /// </summary>
        private static string ResolveTemplateError(string templateError)
        {
            return STRUtils.StringReplaceIgnoreCase(templateError, @"\r\n", Environment.NewLine);
        }

        /// <summary>
        /// Unlike the boolean overloads, this flag-driven path defaults to outermost first
        /// (byOrderExcept false) and to the current culture.
        /// </summary>
        public static string ExceptionToString(this Exception in_Exception, ExceptionMemberToString memberExceptToString)
        {
            return ErreursUtils.ExceptionToString(in_Exception, memberExceptToString, false);
        }

        public static string ExceptionToString(this Exception in_Exception, ExceptionMemberToString memberExceptToString, bool byOrderExcept)
        {
            return ErreursUtils.ExceptionToString(CultureInfo.CurrentCulture, in_Exception, memberExceptToString, byOrderExcept);
        }

        /// <summary>
        /// Builds the report in three steps. It flattens the chain, then chooses the number handler
        /// and the member handlers once from the flags. Finally, for each exception it appends the
        /// number line followed by the non-empty output of each handler.
        /// </summary>
        public static string ExceptionToString(IFormatProvider provider, Exception in_Exception, ExceptionMemberToString memberExceptToString, bool byOrderExcept)
        {
            StringBuilder builder = new StringBuilder();
            List<Exception> list;
            if (byOrderExcept)
                list = ErreursUtils.ByOrderExcept(in_Exception);
            else
                list = ErreursUtils.ByOrderCatchExcept(in_Exception);
            GetNumberExceptionHandler NumberException;
            // Keys are the resource templates and values are the formatters; the capacity of 7
            // matches the seven member flags tested below. Dictionary.Add throws ArgumentException
            // on a duplicate key, so the templates used as keys must all differ.
            Dictionary<string, GetMemberExceptionHandler> HandlersExceptions = new Dictionary<string, GetMemberExceptionHandler>(7);

            // The handler is chosen once before the loop, so each iteration simply calls the
            // delegate.
            if ((memberExceptToString & ExceptionMemberToString.IncludeNumException) == ExceptionMemberToString.IncludeNumException)
                NumberException = new GetNumberExceptionHandler(ErreursUtils.NumberException);
            else
                NumberException = new GetNumberExceptionHandler(ErreursUtils.EmptyNumberException);

            // A handler is added only when its own flag is set, and each handler tests the same
            // bit again when called.
            if ((memberExceptToString & ExceptionMemberToString.HelperLink) == ExceptionMemberToString.HelperLink)
                HandlersExceptions.Add(IxdeNia.Sys.Ressources.SR.ErreursUtils_HelperLink, new GetMemberExceptionHandler(HelperLinkException));

            if ((memberExceptToString & ExceptionMemberToString.ExceptionAssemblyName) == ExceptionMemberToString.ExceptionAssemblyName)
                HandlersExceptions.Add(IxdeNia.Sys.Ressources.SR.ErreursUtils_Assembly, new GetMemberExceptionHandler(AssemblyNameException));

            if ((memberExceptToString & ExceptionMemberToString.ExceptionTypeName) == ExceptionMemberToString.ExceptionTypeName)
                HandlersExceptions.Add(IxdeNia.Sys.Ressources.SR.ErreursUtils_ExceptionName, new GetMemberExceptionHandler(TypeNameException));

            if ((ExceptionMemberToString.TargetSiteName == (memberExceptToString & ExceptionMemberToString.TargetSiteName)))
                HandlersExceptions.Add(IxdeNia.Sys.Ressources.SR.ErreursUtils_TargetSiteName, new GetMemberExceptionHandler(TargetSiteNameException));

            if ((ExceptionMemberToString.Message == (memberExceptToString & ExceptionMemberToString.Message)))
                HandlersExceptions.Add(IxdeNia.Sys.Ressources.SR.ErreursUtils_Message, new GetMemberExceptionHandler(MessageException));

            if ((ExceptionMemberToString.Source == (memberExceptToString & ExceptionMemberToString.Source)))
                HandlersExceptions.Add(IxdeNia.Sys.Ressources.SR.ErreursUtils_ErrorSource, new GetMemberExceptionHandler(SourceException));

            // Only the stack template passes through ResolveTemplateError before it becomes a key.
            if ((ExceptionMemberToString.Stack == (memberExceptToString & ExceptionMemberToString.Stack)))
                HandlersExceptions.Add(ResolveTemplateError(IxdeNia.Sys.Ressources.SR.ErreursUtils_Stack), new GetMemberExceptionHandler(ErreursUtils.StackException));

            // Numbering starts at 1 and follows list order, so which exception is number 1 depends
            // on byOrderExcept.
            int num = 1;
            foreach (Exception item in list)
            {
                // Null from EmptyNumberException, or an empty string, adds no line.
                string value = NumberException(provider, IxdeNia.Sys.Ressources.SR.ErreursUtils_Number, num);
                if (!STRUtils.IsNullOrEmpty(value))
                    builder.AppendLine(value);
                foreach (KeyValuePair<string, GetMemberExceptionHandler> Template in HandlersExceptions)
                {
                    // Each handler receives the full flag set and formats with its own key as
                    // template. Null or empty results are dropped, so an exception without a
                    // HelpLink simply has no help line.
                    value = Template.Value(provider, Template.Key, item, memberExceptToString);
                    if (!STRUtils.IsNullOrEmpty(value))
                        builder.AppendLine(value);
                }
                num++;
            }
            return builder.ToString();
        }

        /// <summary>
        /// Produces a fixed-layout report that does not use the flag enum. For each exception it
        /// writes a header with the full type name and number, then the message. The responsible
        /// function and source follow when TargetSite is known, then the stack when in_IncludePile
        /// is true, and finally a blank separator line.
        /// </summary>
        public static string ExceptionToString(this Exception in_Exception, bool in_IncludePile, bool byOrderExcept)
        {
            StringBuilder builder = new StringBuilder();
            List<Exception> list;
            if (byOrderExcept)
                list = ErreursUtils.ByOrderExcept(in_Exception);
            else
                list = ErreursUtils.ByOrderCatchExcept(in_Exception);
            int num = 1;
            foreach (Exception item in list)
            {
                builder.AppendLine(STRUtils.Format(IxdeNia.Sys.Ressources.SR.ErreursUtils_ExceptionNameAndNum, item.GetType().FullName, num));
                builder.AppendLine(item.Message);
                // Source is printed only together with the target site, so an exception without a
                // TargetSite shows neither line.
                if (item.TargetSite != null)
                {
                    builder.AppendLine(IxdeNia.Sys.Ressources.SR.Responsiblefunction + item.TargetSite.Name);
                    builder.AppendLine(IxdeNia.Sys.Ressources.SR.ErrorSource + item.Source);
                }
                if (in_IncludePile)
                {
                    builder.AppendLine(IxdeNia.Sys.Ressources.SR.Stack);
                    builder.AppendLine(item.StackTrace);
                }
                builder.AppendLine();
                num++;
            }

            return builder.ToString();
        }

        /// <summary>
        /// The starting exception is the default, so when no link matches, the exception that was
        /// passed in is returned.
        /// </summary>
        public static Exception GetInnerException(Exception exception, Type tyeofInnerException)
        {
            return ErreursUtils.GetInnerException(exception, tyeofInnerException, exception);
        }

        /// <summary>
        /// Walks the chain from exception inward and stops at the first link for which
        /// ClassUtils.ClassIs(tyeofInnerException, link) holds; the starting exception is tested
        /// first. Reaching the end of the chain returns defaultException, which may be null.
        /// </summary>
        public static Exception GetInnerException(Exception exception, Type tyeofInnerException, Exception defaultException)
        {
            Exception innerException = exception;
            while (!ClassUtils.ClassIs(tyeofInnerException, innerException))
            {
                innerException = innerException.InnerException;
                if (innerException == null)
                    break;
            }

            if (innerException == null)
                return defaultException;

            return innerException;
        }

        /// <summary>
        /// A null exception raises ITCArgNullException with a resource message before
        /// InnerGetMemberException is reached.
        /// </summary>
        public static string GetMemberException(Exception exception, ExceptionFindMember findMember)
        {
            if (exception != null)
            {
                return InnerGetMemberException(exception, findMember);
            }
            throw new ITCArgNullException(IxdeNia.Sys.Ressources.SR.ErreursUtils_ExceptionIsNull);
        }

        /// <summary>
        /// Because the outer exception is the default, the member is read from it when no link
        /// matches.
        /// </summary>
        public static string GetMemberInnerException(Exception exception, Type tyeofInnerException, ExceptionFindMember findMember)
        {
            return ErreursUtils.GetMemberInnerException(exception, tyeofInnerException, exception, findMember);
        }

        /// <summary>
        /// Returns null only when no link matches and defaultException is null; otherwise it
        /// returns the member of the found or default exception.
        /// </summary>
        public static string GetMemberInnerException(Exception exception, Type tyeofInnerException, Exception defaultException, ExceptionFindMember findMember)
        {
            Exception innerException = ErreursUtils.GetInnerException(exception, tyeofInnerException, defaultException);
            if (innerException != null)
            {
                return InnerGetMemberException(innerException, findMember);
            }
            return null;
        }

        public static string FindMemberInnerException(Exception exception, ExceptionFindMember findMember, params Type[] tyeofInnerException)
        {
            return ErreursUtils.FindMemberInnerException(exception, exception, findMember, tyeofInnerException);
        }

        /// <summary>
        /// Works like GetMemberInnerException but accepts several candidate types, which
        /// FindInnerException resolves.
        /// </summary>
        public static string FindMemberInnerException(Exception exception, Exception defaultException, ExceptionFindMember findMember, params Type[] tyeofInnerException)
        {
            Exception innerException = ErreursUtils.FindInnerException(exception, defaultException, tyeofInnerException);
            if (innerException != null)
                return InnerGetMemberException(innerException, findMember);
            return null;
        }

        public static Exception FindInnerException(this Exception exception, params Type[] tyeofInnerException)
        {
            return ErreursUtils.FindInnerException(exception, exception, tyeofInnerException);
        }

        /// <summary>
        /// Types are tried in the order given, each against the whole chain, so the first type with
        /// any match decides, not the first exception in the chain. Example: for types (T1, T2) and
        /// a chain whose outer link matches T2 and whose inner link matches T1, the inner link is
        /// returned. An empty type list returns defaultException.
        /// </summary>
        public static Exception FindInnerException(this Exception exception, Exception defaultException, params Type[] tyeofInnerException)
        {
            foreach (Type item in tyeofInnerException)
            {
                // Passing null as the default makes a miss visible, so the loop can move on to the
                // next type.
                Exception innerException = ErreursUtils.GetInnerException(exception, item, null);
                if (innerException != null)
                {
                    return innerException;
                }
            }
            return defaultException;
        }

        public static Exception GeUnhandledException(UnhandledExceptionEventArgs args)
        {
            // The type held in CachedTypeUtils.TypeITCUnhandledExceptionException is used as the
            // wrapper.
            return ErreursUtils.GeUnhandledException(CachedTypeUtils.TypeITCUnhandledExceptionException, args);
        }

        public static Exception GetLastWin32Error()
        {
            // Passing null selects the Win32Exception path.
            return ErreursUtils.GetLastWin32Error(null);
        }

        /// <summary>
        /// Wraps the result of ComUtils.GetLastWin32Error. With no wrapper type, that error becomes
        /// the inner exception of a new Win32Exception carrying the same message. Otherwise the
        /// wrapper is created through ClassUtils.NewInstance with (text, inner) arguments, so the
        /// type needs a constructor taking a string and an exception.
        /// </summary>
        public static Exception GetLastWin32Error(Type wrapException)
        {
            Exception error = ComUtils.GetLastWin32Error();
            if (ClassUtils.IsNull(wrapException))
            {
                error = new Win32Exception(error.Message, error);
            }
            else
            {
                // The text is the inner error's full ToString(), or a fixed fallback when there is
                // no error.
                string template = error != null ? error.ToString() : "Unknow Error Type";
                error = (Exception)ClassUtils.NewInstance(wrapException, new object[] { template, error });
            }
            return error;
        }

        /// <summary>
        /// Checks the wrapper type before touching args: null raises ITCArgNullException, and a
        /// type that ClassIs does not accept as an Exception raises ITCInvalidCastException.
        /// </summary>
        public static Exception GeUnhandledException(Type wrapException, UnhandledExceptionEventArgs args)
        {
            if (ClassUtils.IsNull(wrapException))
            {
                throw new ITCArgNullException("wrapException");
            }
            if (!ClassUtils.ClassIs(typeof(Exception), wrapException))
            {
                throw new ITCInvalidCastException("wrapException not exception Type : " + wrapException.FullName);
            }

            // An exception object is returned unchanged; only a non-exception object, or null, is
            // wrapped.
            Exception realException = args.ExceptionObject as Exception;
            if (ClassUtils.IsNull(realException))
            {
                // The wrapper is built as in GetLastWin32Error. It gets the object's ToString()
                // text, or the fallback text when ExceptionObject is null, and the last Win32
                // error as its inner exception.
                Exception error = ComUtils.GetLastWin32Error();
                string template = args.ExceptionObject != null ? args.ExceptionObject.ToString() : "Unknow Error Type";
                realException = (Exception)ClassUtils.NewInstance(wrapException, new object[] { template, error });
            }
            return realException;
        }

        /// <summary>
        /// Returns false as soon as the type of any link has Type.IsSerializable false; a null
        /// error has no links and returns true.
        /// </summary>
        public static bool ExceptionIsSerialiaze(Exception error)
        {
            for (Exception innerException = error; innerException != null; innerException = innerException.InnerException)
            {
                if (!innerException.GetType().IsSerializable)
                    return false;
            }
            return true;
        }
    }
}
