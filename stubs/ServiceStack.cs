// Stands in for ServiceStack, which no package registry here serves: the members MyServices.cs calls.
using System.Net;

namespace ServiceStack
{
    public record HttpFile(string FileName, Stream InputStream);

    public record ServiceRequest(HttpRequest HttpRequest)
    {
        public IEnumerable<HttpFile> Files => HttpRequest.HasFormContentType
            ? HttpRequest.Form.Files.Select(file => new HttpFile(file.FileName, file.OpenReadStream()))
            : [];
    }

    public class Service
    {
        public ServiceRequest Request { get; set; }
    }

    public record HttpResult(HttpStatusCode StatusCode) : IResult
    {
        /// <summary>
        /// This stub only sets the status code; ServiceStack's HttpResult also writes headers and a
        /// body.
        /// </summary>
        public Task ExecuteAsync(HttpContext httpContext)
        {
            httpContext.Response.StatusCode = (int)StatusCode;
            return Task.CompletedTask;
        }
    }
}
