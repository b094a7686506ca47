using System;
using System.Net;
using System.Security.Authentication;
using LordeVan.Utilities.General.Exceptions;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class ErrorReplyTests
    {
        /// <summary>
        /// Codes go up in steps of 10. Null and unmapped types give 110 and 500. detailedMsg is
        /// always the text passed in.
        /// </summary>
        [Theory]
        [InlineData(typeof(SyncException), 10, HttpStatusCode.Conflict, "Record has been modified by another user.")]
        [InlineData(typeof(PathMismatchException), 20, HttpStatusCode.BadRequest, "Path ID does not match the entity ID provided")]
        [InlineData(typeof(ForeignKeyException), 30, HttpStatusCode.BadRequest, null)]
        [InlineData(typeof(DataValidationException), 40, HttpStatusCode.BadRequest, null)]
        [InlineData(typeof(UniqueViolationException), 50, HttpStatusCode.Conflict, null)]
        [InlineData(typeof(InvalidSearchCriteriaException), 60, HttpStatusCode.BadRequest, null)]
        [InlineData(typeof(IllegalStateException), 70, HttpStatusCode.BadRequest, null)]
        [InlineData(typeof(EntityDoesNotExistException), 80, HttpStatusCode.NotFound, "The entity does not exist.")]
        [InlineData(typeof(AuthenticationException), 90, HttpStatusCode.Unauthorized, null)]
        [InlineData(typeof(PermissionDeniedException), 100, HttpStatusCode.Forbidden, null)]
        [InlineData(null, 110, HttpStatusCode.InternalServerError, "Unknown Server Exception")]
        [InlineData(typeof(ArgumentException), 110, HttpStatusCode.InternalServerError, "Unknown Server Exception")]
        public void GetErrorContainerMapsEachTypeToItsCodeAndStatus(Type type, int code, HttpStatusCode status, string generalMsg)
        {
            var container = ExceptionMapperUtility.getErrorContainer(type, "the detail");

            Assert.Equal(code, container.errorCode);
            Assert.Equal(status, container.httpStatusCode);
            Assert.Equal(generalMsg, container.generalMsg);
            Assert.Equal("the detail", container.detailedMsg);
        }

        [Fact]
        public void WebFaultCarriesTheMappedReply()
        {
            var notFound = WebFaultExceptionUtility.generateWebFaultEntityNotExistException("no order 7");
            Assert.Equal(HttpStatusCode.NotFound, notFound.StatusCode);
            Assert.Equal(80, notFound.Detail.errorCode);
            Assert.Equal("no order 7", notFound.Detail.detailedMsg);

            // The exception's own message "a" is not used. The detail comes from the second
            // argument.
            var invalid = WebFaultExceptionUtility.generateWebFaultException(new DataValidationException("a"), "b");
            Assert.Equal(HttpStatusCode.BadRequest, invalid.StatusCode);
            Assert.Equal(40, invalid.Detail.errorCode);
            Assert.Equal("b", invalid.Detail.detailedMsg);
        }
    }
}
