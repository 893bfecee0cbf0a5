/*
 * Message types for both endpoints; StreamFiles is empty, as uploads arrive through Request.
 */
namespace ServiceStackWindowsService.ServiceModel
{
    public class Hello
    {
        public string Name { get; set; }
    }

    public class HelloResponse
    {
        public string Result { get; set; }
    }

    public class StreamFiles
    {
    }
}
