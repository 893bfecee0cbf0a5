using ServiceStack;
using ServiceStackWindowsService.ServiceModel;
using System;
using System.IO;
using System.Net;

namespace ServiceStackWindowsService.ServiceInterface
{
    public class MyServices : Service
    {
        public Object Any(Hello request)
        {
            return new HelloResponse { Result = $"Hello, {request.Name}!" };
        }

        // We will stream the file and save it to some other directory
        public Object Post(StreamFiles streamFiles)
        {
            String finalpath = "";
            //This will return the IHttpFile's that were uploaded
            var files = base.Request.Files;

            // Files are written one after another under their base names only, so two uploads with
            // the same name leave just the later one.
            foreach (var singleFile in files)
            {
                // There is no easy way of generically writing the file to a target folder
                // Incoming files are stored in memory streams so ASP .NET applications can store the file where they want
                //For this reason we need to read the files input stream, and then save it to the location we want on the server
                finalpath = Path.Combine(@"C:\Temp", Path.GetFileName(singleFile.FileName));

                if (File.Exists(finalpath))
                {
                    File.Delete(finalpath);
                }

                using (var file = File.Create(finalpath))
                {
                    // Rewind first, because CopyTo copies only from the stream's current position,
                    // and bytes already read would otherwise be missing from the saved file.
                    singleFile.InputStream.Seek(0, SeekOrigin.Begin);
                    singleFile.InputStream.CopyTo(file);
                }
            }

            // Status 200 is returned even when no file was uploaded.
            return new HttpResult(HttpStatusCode.OK);
        }
    }
}
