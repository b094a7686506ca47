/*
 * Maps an exception type to a WebErrorContainer holding an error code, an HTTP status and, for
 * some types, a general message. The three short overloads all forward to the two-argument form,
 * passing a null type or an empty message. Types are matched by exact equality, one branch per
 * known exception class. Anything else, including a null type, lands in the last branch with code
 * 110 and status 500. The message argument is always copied into detailedMsg.
 */
using System;
using System.Net;
using LordeVan.Utilities.General.ClassObjects.Web.Exceptions;
using LordeVan.Utilities.General.Exceptions;
using System.Security.Authentication;

namespace LordeVan.Utilities.General
{

    public static class ExceptionMapperUtility
    {
        public static WebErrorContainer getErrorContainer()
        {
            return getErrorContainer(null, string.Empty);
        }

        public static WebErrorContainer getErrorContainer(string message)
        {
            return getErrorContainer(null, message);
        }

        public static WebErrorContainer getErrorContainer(Type errorClass)
        {
            return getErrorContainer(errorClass, string.Empty);
        }

        /// <summary>
        /// Matches on exact type equality, so a subclass of any listed exception does not take its
        /// parent's branch and falls through to code 110.
        /// </summary>
        public static WebErrorContainer getErrorContainer(Type errorType, string message)
        {
            WebErrorContainer errorContainer = new WebErrorContainer();
            // Set before the type checks, so every branch keeps the caller's message as the
            // detailed text.
            errorContainer.detailedMsg = message;

            if (errorType == null)
            {
                // ApplicationException matches none of the checks below, so a null type ends in
                // the unknown-error branch: code 110, status 500.
                errorType = typeof (ApplicationException);
            }

            if (errorType == typeof(SyncException))
            {
                errorContainer.errorCode = 10;
                errorContainer.httpStatusCode = HttpStatusCode.Conflict;
                errorContainer.generalMsg = "Record has been modified by another user.";
            }
            else if (errorType == typeof(PathMismatchException))
            {
                errorContainer.errorCode = 20;
                errorContainer.httpStatusCode = HttpStatusCode.BadRequest;
                errorContainer.generalMsg = "Path ID does not match the entity ID provided";
            }
            else if (errorType == typeof(ForeignKeyException))
            {
                // Branches that set no generalMsg leave it null, so only the caller's detailed
                // message describes the error; the codes step by 10, from 10 up to 110.
                errorContainer.errorCode = 30;
                errorContainer.httpStatusCode = HttpStatusCode.BadRequest;
            }
            else if (errorType == typeof(DataValidationException))
            {
                errorContainer.errorCode = 40;
                errorContainer.httpStatusCode = HttpStatusCode.BadRequest;
            }
            else if (errorType == typeof(UniqueViolationException))
            {
                errorContainer.errorCode = 50;
                errorContainer.httpStatusCode = HttpStatusCode.Conflict;
            }
            else if (errorType == typeof(InvalidSearchCriteriaException))
            {
                errorContainer.errorCode = 60;
                errorContainer.httpStatusCode = HttpStatusCode.BadRequest;
            }
            else if (errorType == typeof(IllegalStateException))
            {
                errorContainer.errorCode = 70;
                errorContainer.httpStatusCode = HttpStatusCode.BadRequest;
            }
            else if (errorType == typeof(EntityDoesNotExistException))
            {
                errorContainer.errorCode = 80;
                errorContainer.httpStatusCode = HttpStatusCode.NotFound;
                errorContainer.generalMsg = "The entity does not exist.";
            }
            else if (errorType == typeof(AuthenticationException))
            {
                errorContainer.errorCode = 90;
                errorContainer.httpStatusCode = HttpStatusCode.Unauthorized;
            }
            else if (errorType == typeof(PermissionDeniedException))
            {
                errorContainer.errorCode = 100;
                errorContainer.httpStatusCode = HttpStatusCode.Forbidden;
            }
            else
            {
                errorContainer.errorCode = 110;
                errorContainer.httpStatusCode = HttpStatusCode.InternalServerError;
                errorContainer.generalMsg = "Unknown Server Exception";
            }

            return errorContainer;
        }
    }
}
