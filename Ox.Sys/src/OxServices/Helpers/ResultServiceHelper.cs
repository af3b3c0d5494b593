using System;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// Fournit des hélpers de create/fill ResultService.
    /// </summary>
    public static class ResultServiceHelper
    {
        /// <summary>
        /// The maintenance result is built once here and then shared by every caller of
        /// NewResultMaintenance, so a change made to it through one reference shows up for all of
        /// them.
        /// </summary>
        static ResultServiceHelper()
        {
            _ResultMaintenance = init();
        }

        private static Contracts.IResult init()
        {
            // 600 is the maintenance status code; IsMaintenanceMode and IsMaintenanceOrErrorMode
            // test for this same value.
            return new ResultService(600, SR.MaintenanceResultMessage);
        }

        private static IResult _ResultMaintenance;

        /// <summary>
        /// Retourne true si un resultat match avec les binding flags.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="bindingFlags"></param>
        /// <returns></returns>
        public static bool IsGetResult(IResult result, BindingFlagsResult bindingFlags)
        {
            // Error is decided by IsError and not by status 500, so a result whose IsError is true
            // but whose code is not 500 still matches Error here.
            if (result.IsError && (bindingFlags & BindingFlagsResult.Error) == BindingFlagsResult.Error)
                return true;
            else if (result.StatusCode == 200 && (bindingFlags & BindingFlagsResult.OK) == BindingFlagsResult.OK)
                return true;
            else if (result.StatusCode == 300 && (bindingFlags & BindingFlagsResult.Warning) == BindingFlagsResult.Warning)
                return true;
            else if (result.StatusCode != 200 && result.StatusCode != 300 &&
                result.StatusCode != 500 && (bindingFlags & BindingFlagsResult.Other) == BindingFlagsResult.Other)
                return true;

            return false;
        }

        /// <summary>
        /// Filtre une liste de IResult et retourne les IResult qui match les binding flags.
        /// </summary>
        /// <param name="results"></param>
        /// <param name="bindingFlags"></param>
        /// <returns></returns>
        public static IResult[] FilterResultService(IEnumerable<IResult> results, BindingFlagsResult bindingFlags)
        {
            // Input order is kept. An empty sequence gives an empty array, and a null sequence
            // throws in the foreach.
            var list = new List<IResult>();
            foreach (var itm in results)
            {
                if (IsGetResult(itm, bindingFlags))
                    list.Add(itm);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Retourne le BindingFlagsResult à partir de la code status.
        /// </summary>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public static BindingFlagsResult StatusCodeToBindingFlagsResult(int statusCode)
        {
            // Any code other than 200, 300 or 500 maps to Other. For example, 600 gives Other and
            // 1001 gives Other.
            BindingFlagsResult m = BindingFlagsResult.Other;
            switch (statusCode)
            {
                case 200:
                    m = BindingFlagsResult.OK;
                    break;
                case 300:
                    m = BindingFlagsResult.Warning;
                    break;
                case 500:
                    m = BindingFlagsResult.Error;
                    break;
            }
            return m;
        }

        /// <summary>
        /// Permet de créer un kvp de fomrmat libre.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static KeyValuePair<string, object[]> NewFormatMessage(string message, params object[] values)
        {
            return new KeyValuePair<string, object[]>(message, values);
        }

        /// <summary>
        /// Créer un nouveau IResult avec le status code indiqué et
        /// les kvp formates.
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="formatMessages"></param>
        /// <returns></returns>
        public static IResult FormatNewResultService(int statusCode, params KeyValuePair<string, object[]>[] formatMessages)
        {
            string[] array;
            // When no pair is passed, or the array is empty, the result carries no message lines
            // but still has the status code.
            if (CollectionUtils.IsElementArray(formatMessages))
            {
                var list = new List<string>(formatMessages.Length);
                foreach (var itmkvp in formatMessages)
                {
                    // Each pair adds one line, with the key as the format and the value as its
                    // arguments. For example, ("{0} of {1}", [2, 5]) gives one line, "2 of 5".
                    list.Add(STRUtils.Format(itmkvp.Key, itmkvp.Value));
                }
                array = list.ToArray();
            }
            else
                array = CollectionUtils.EmptyArray<string>();

            return NewResultService(statusCode, array);
        }

        /// <summary>
        /// Créer un message d'erreur.
        /// </summary>
        /// <param name="formatMessages"></param>
        /// <returns></returns>
        public static IResult FormatNewError(params KeyValuePair<string, object[]>[] formatMessages)
        {
            return FormatNewResultService(500, formatMessages);
        }

        /// <summary>
        /// Créer un message de warning.
        /// </summary>
        /// <param name="formatMessages"></param>
        /// <returns></returns>
        public static IResult FormatNewWarning(params KeyValuePair<string, object[]>[] formatMessages)
        {
            return FormatNewResultService(300, formatMessages);
        }

        /// <summary>
        /// Créer un message OK.
        /// </summary>
        /// <param name="formatMessages"></param>
        /// <returns></returns>
        public static IResult FormatNewResultOK(params KeyValuePair<string, object[]>[] formatMessages)
        {
            return FormatNewResultService(200, formatMessages);
        }

        /// <summary>
        /// Créer un nouveau IResult avec le status code indiqué et
        /// le message formaté.
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static IResult FormatNewResultService(int statusCode, string message, params object[] values)
        {
            string format = STRUtils.Format(message, values);
            return NewResultService(statusCode, new string[] { format });
        }

        /// <summary>
        /// Créer un message de Warning.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IResult FormatNewWarning(string message, params object[] values)
        {
            return FormatNewResultService(300, message, values);
        }

        /// <summary>
        /// Créer un message d'erreur.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IResult FormatNewError(string message, params object[] values)
        {
            return FormatNewResultService(500, message, values);
        }

        /// <summary>
        /// Créer un message OK.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IResult FormatNewResultOK(string message, params object[] values)
        {
            return FormatNewResultService(200, message, values);
        }

        /// <summary>
        /// Créer un nouveau IResult.
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IResult NewResultService(int statusCode, params string[] messages)
        {
            // Every message is appended as its own line, in the order given. A null messages array
            // throws in the foreach.
            var service = new ResultService();
            service.StatusCode = statusCode;
            foreach (var itmMsg in messages)
                service.AppendLine(itmMsg);
            return service;
        }

        /// <summary>
        /// Créer un nouveau IResult de warning avec les messages.
        /// </summary>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IResult NewWarning(params string[] messages)
        {
            return NewResultService(300, messages);
        }

        /// <summary>
        /// Créer un nouveau IResult d'erreur avec les messages.
        /// </summary>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IResult NewError(params string[] messages)
        {
            return NewResultService(500, messages);
        }

        /// <summary>
        /// Créer un nouveau IResult OK avec les messages.
        /// </summary>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IResult NewResultOK(params string[] messages)
        {
            return NewResultService(200, messages);
        }

        /// <summary>
        /// Converti un tableau de Result en un Result.
        /// </summary>
        /// <typeparam name="ResultType"></typeparam>
        /// <param name="resultRef"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public static ResultType ArrayResultToResult<ResultType>(ResultType resultRef, params IResult[] results) where ResultType : IResult
        {
            // Each result in turn is passed to SetResult on resultRef, and the same resultRef is
            // returned, so how the results combine depends on what SetResult does.
            if (resultRef == null)
                throw new OxArgumentNullException("resultRef");

            if (CollectionUtils.IsElementArray(results))
            {
                foreach (var item in results)
                {
                    resultRef.SetResult(item);
                }
            }

            return resultRef;
        }

        /// <summary>
        /// Retourne un IResult statique instancié avec le status code maintenance.
        /// </summary>
        /// <returns></returns>
        public static IResult NewResultMaintenance()
        {
            // This returns the shared instance and not a new one, whatever the method name
            // suggests. Callers must not change it.
            return _ResultMaintenance;
        }

        /// <summary>
        /// Retourne vrai si result est en mode erreur.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool IsError(IResult result)
        {
            // A null result counts as not in error.
            return result != null && result.IsError;
        }

        /// <summary>
        /// Retourne vrai si result est en mode warning.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool IsWarning(IResult result)
        {
            return result != null && result.IsWarning;
        }

        /// <summary>
        /// Instancie et rempli un nouveau resultat à partir de results.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        /// <summary>
        /// The status and messages of a result (e.g. a failed data result) as a plain result.
        /// </summary>
        public static IResult ResultError(this IResult result)
        {
            return new ResultService(result);
        }

        public static IResult NewResult(IResult result)
        {
            // The copy is taken from result by the ResultService constructor.
            return new ResultService(result);
        }

        /// <summary>
        /// Instancie un nouveau IDataResult avec data et results.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        /// <param name="disposeData"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResult<T>(T data, IResult result, bool disposeData)
        {
            var service = new DataResultService<T>(disposeData, data);
            service.SetResult(result);
            return service;
        }


        /// <summary>
        /// Instancie un nouveau IDataResult avec data et results.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResult<T>(T data, IResult result)
        {
            return new DataResultService<T>(data, result);
        }

        /// <summary>
        /// Créer un nouveau DataResutl avec resut.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmpty<T>(IResult result)
        {
            // The data is default(T), which is null for reference types and zero for value types.
            return new DataResultService<T>(default(T), result);
        }

        /// <summary>
        /// Créer un nouveau ResultData avec resut OK (statusCode = 200).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultOk<T>(T data)
        {
            return new DataResultService<T>(data);
        }

        /// <summary>
        /// Créer un nouveau ResultData avec resut OK (statusCode = 200).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultOk<T>(T data, bool disposeData)
        {
            return new DataResultService<T>(disposeData, data);
        }

        /// <summary>
        /// Créer un nouveau DataResult OK vide avec les messages.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyOk<T>(params string[] messages)
        {
            // Subcode 0 goes with status 200 for an empty OK data result.
            return NewDataResultEmpty<T>(200, 0, messages);
        }

        /// <summary>
        /// Créer un nouveau DataResult d'erreur vide avec les messages pour RecordNotFound.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyError_RecordNotFound<T>(params string[] messages)
        {
            // The RecordNotFound subcodes are 1001, InvalidData 1002, DuplicateId 1003 and
            // DuplicateData 1004, each carried with status 500.
            return NewDataResultEmptyError<T>(1001, messages);
        }

        /// <summary>
        /// Créer un nouveau DataResult d'erreur vide avec les messages pour InvalidData.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyError_InvalidData<T>(params string[] messages)
        {
            return NewDataResultEmptyError<T>(1002, messages);
        }

        /// <summary>
        /// Créer un nouveau DataResult d'erreur vide avec les messages pour DuplicateData.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyError_DuplicateData<T>(params string[] messages)
        {
            return NewDataResultEmptyError<T>(1004, messages);
        }

        /// <summary>
        /// Créer un nouveau DataResult d'erreur vide avec les messages pour DuplicateId.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyError_DuplicateId<T>(params string[] messages)
        {
            return NewDataResultEmptyError<T>(1003, messages);
        }

        /// <summary>
        /// Créer un nouveau DataResult d'erreur vide avec les messages.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="subcode"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyError<T>(int subcode, params string[] messages)
        {
            return NewDataResultEmpty<T>(500, subcode, messages);
        }

        /// <summary>
        /// Créer un nouveau DataResult d'erreur vide avec les messages.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyError<T>(params string[] messages)
        {
            return NewDataResultEmpty<T>(500, 0, messages);
        }

        /// <summary>
        /// Créer un nouveau DataResult d'warning vide avec les messages.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmptyWarning<T>(params string[] messages)
        {
            return NewDataResultEmpty<T>(300, 0, messages);
        }

        /// <summary>
        /// Créer un DataResult avec les messages.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messages"></param>
        /// <returns></returns>
        public static IDataResult<T> NewDataResultEmpty<T>(int status, int subcode, params string[] messages)
        {
            // A null message is passed in so that the result starts with no text, and only the
            // given messages are appended afterwards.
            var result = new DataResultService<T>(status, subcode, null);

            foreach (var str in messages)
            {
                result.AppendLine(str);
            }
            return result;
        }

        /// <summary>
        /// Retourne true si result est null, ou si le status code est Ok ou Warnings.
        /// </summary> 
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool IsOkOrWarningMode(IResult result)
        {
            // A null result is treated as OK here, while IsWarningMode and the error checks treat
            // null as false.
            bool flag = result == null || result.StatusCode == 200;
            return flag || result.StatusCode == 300;
        }

        /// <summary>
        /// Retourne true si result est null, ou si le status code est Ok.
        /// </summary> 
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool IsOkMode(IResult result)
        {
            return result == null || result.StatusCode == 200;
        }

        /// <summary>
        /// Retourne true si result est Warning.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool IsWarningMode(IResult result)
        {
            return result != null && result.StatusCode == 300;
        }

        /// <summary>
        /// Retourne true si result est en maintenance ou si le status code est Error.
        /// </summary> 
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool IsMaintenanceOrErrorMode(IResult result)
        {
            // This is true for maintenance code 600, or for any result whose IsError is true.
            return result != null && (result.StatusCode == 600 || result.IsError);
        }

        /// <summary>
        /// Retourne true si result est en maintenance.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool IsMaintenanceMode(IResult result)
        {
            return result != null && result.StatusCode == 600;
        }

        public static IDataResult<T> GetDataResultError<T>(Exception error)
        {
            return GetDataResultError<T>(null, error);
        }

        public static IDataResult<T> GetDataResultError<T>(string errorMessage, Exception error)
        {
            // When no message is given, the text is taken from the exception.
            if (STRUtils.IsNullOrEmpty(errorMessage))
                errorMessage = OxErrorHelper.GetMessageException(error);
            return OxErrorHelper.GetDataResultError<T>(errorMessage, error);
        }

        /// <summary>
        /// When x is not null, x is returned unless only y is in error, in which case y is
        /// returned. When x is null, y is returned, and null comes back if both are null.
        /// </summary>
        public static IResult Merging<T>(IResult x, IDataResult<T> y)
        {
            IResult result;
            if (x != null)
            {
                if (ReferenceEquals(x, _ResultMaintenance))
                    x = NewResult(x);
                result = x;
                //Etat erreur : si un des deux résultats est en état error, alors on retourne result en mode erreur.
                if (x.IsError == false && y != null && y.IsError)
                    result = y;
                //Etat OK ou warning : on concatène les messages.
                if (y != null && (ResultServiceHelper.IsOkOrWarningMode(x) || ResultServiceHelper.IsOkOrWarningMode(y)) && x is ResultService)
                {
                    (x as ResultService).AppendLine(y.ErrorDetails);
                }
            }
            else
            {
                if (y != null)
                {
                    result = y;
                    //Etat OK ou warning : on concatène les messages.
                    if (x != null && (ResultServiceHelper.IsOkOrWarningMode(x) || ResultServiceHelper.IsOkOrWarningMode(y)))
                    {
                        if (y is ResultService)
                            (y as ResultService).AppendLine(x.ErrorDetails);
                        if (y is DataResultService<T>)
                            (y as DataResultService<T>).AppendLine(x.ErrorDetails);
                    }
                }
                else
                    return null;
            }
            return result;
        }

    }
}
