using System;
using System.ServiceProcess;
using System.Security.Principal;
using System.IO;

namespace Service9
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            //enclosing directory requiredf for accessing OBDAVIO.NBCast.xml
            //runtime working directory is windows/system32. need to get cwd of assembly.
            String modulePath = Path.GetDirectoryName(System.Environment.GetCommandLineArgs()[0]);
            // The service runs with System32 as its working directory, so the assembly's own
            // folder is published machine-wide under this variable for code that needs files
            // beside it. Writing a Machine-scope variable needs administrative rights.
            Environment.SetEnvironmentVariable("RTDBroadcastService", modulePath, EnvironmentVariableTarget.Machine);

            ServiceBase[] ServicesToRun;
		    ServicesToRun = new ServiceBase[] 
			    { 
				    new BroadcastService()
			    };
		    // Blocks until the service control manager stops every service in the array.
		    ServiceBase.Run(ServicesToRun);
        }
    }
}
