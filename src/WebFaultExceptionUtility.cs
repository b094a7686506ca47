/*
 * Turns exceptions into WCF web faults whose body is a WebErrorContainer. Each public method
 * either wraps an exception from the caller or builds one of a fixed type from a message. Every
 * path ends in createWebFaultException. That method asks ExceptionMapperUtility for a container
 * keyed by the exception's runtime type and a message, and uses the container's httpStatusCode as
 * the response status. The fault is returned to the caller; nothing here throws it.
 */
using LordeVan.Utilities.General.ClassObjects.Web.Exceptions;
using LordeVan.Utilities.General.Exceptions;
using System;
using System.Security.Authentication;
using System.ServiceModel.Web;

namespace LordeVan.Utilities.General
{
    public static class WebFaultExceptionUtility
    {
        #region Generate WebFaultException

        public static WebFaultException<WebErrorContainer> generateWebFaultException(Exception ex)
        {
            return createWebFaultException(ex);
        }

        /// <summary>
        /// Keeps the mapping chosen by ex's type but replaces its message with the one given.
        /// </summary>
        public static WebFaultException<WebErrorContainer> generateWebFaultException(Exception ex, String message)
        {
            return createWebFaultException(ex, message);
        }

        public static WebFaultException<WebErrorContainer> generateWebFaultDataValidationException(String message)
        {
            // The exception is created only so that its type selects the mapping; it is never
            // thrown.
            ApplicationException ex = new DataValidationException(message);
            return createWebFaultException(ex);
        }

        public static WebFaultException<WebErrorContainer> generateWebFaultPermissionDeniedException(String message)
        {
            ApplicationException ex = new PermissionDeniedException(message);
            return createWebFaultException(ex);
        }

        public static WebFaultException<WebErrorContainer> generateWebFaultEntityNotExistException(String message)
        {
            ApplicationException ex = new EntityDoesNotExistException(message);
            return createWebFaultException(ex);
        }

        public static WebFaultException<WebErrorContainer> generateWebFaultAuthenticationException(String message)
        {
            Exception ex = new AuthenticationException(message);
            return createWebFaultException(ex);
        }

        public static WebFaultException<WebErrorContainer> generateWebFaultApplicationException(String message)
        {
            ApplicationException ex = new ApplicationException(message);
            return createWebFaultException(ex);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The status comes from the container, so the mapping decides both the body and the HTTP
        /// status.
        /// </summary>
        private static WebFaultException<WebErrorContainer> createWebFaultException(Exception ex)
        {
            WebErrorContainer container = ExceptionMapperUtility.getErrorContainer(ex.GetType(), ex.Message);
            return new WebFaultException<WebErrorContainer>(container, container.httpStatusCode);
        }

        private static WebFaultException<WebErrorContainer> createWebFaultException(Exception ex, String message)
        {
            WebErrorContainer container = ExceptionMapperUtility.getErrorContainer(ex.GetType(), message);
            return new WebFaultException<WebErrorContainer>(container, container.httpStatusCode);
        }

        #endregion
    }
}
