/*
 * Hosts a minimal web app, runnable as a Windows service, routing two reply paths to MyServices
 * methods.
 */
using ServiceStack;
using ServiceStackWindowsService.ServiceInterface;
using ServiceStackWindowsService.ServiceModel;

var builder = WebApplication.CreateBuilder(args);
builder.Host.UseWindowsService();
// A null policy keeps JSON names as declared (Name, Result), not camelCase.
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

app.Map("/json/reply/Hello", ([AsParameters] Hello request) => new MyServices().Any(request));
app.MapPost("/json/reply/StreamFiles", (HttpRequest request) => new MyServices { Request = new ServiceRequest(request) }.Post(new StreamFiles()));
app.Run();
