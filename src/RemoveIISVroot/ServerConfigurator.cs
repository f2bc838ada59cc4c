/*
 * Console tool that registers sqldmo.dll with regsvr32 through a cmd.exe shell, then deletes the
 * "webadmin" virtual directory under IIS site 1's root, silently ignoring IIS errors.
 */
namespace RemoveIISVroot
{
	using System;
	using System.DirectoryServices;

	class ServerConfigurator
	{
		[STAThread]
		static void Main(string[] args)
		{
            System.Console.WriteLine("Configuring SQLDMO");
            RegisterSQLDMO();
            System.Console.WriteLine("Configuring IIS");
            RemoveVirtualRoot();
            System.Console.WriteLine("Finished");
		}
		
        static void RemoveVirtualRoot()
        {
			string sVDir = "webadmin";
            try{
                DirectoryEntry entry = new DirectoryEntry("IIS://localhost/w3svc/1/root");
                try{
                    // Find throws when the directory is absent, which skips Delete; the empty
                    // catches swallow that and any connection failure.
                    entry.Children.Find(sVDir, "IIsWebVirtualDir");
                    entry.Invoke("Delete", new Object[] { "IIsWebVirtualDir", sVDir });
                }catch
                { } 
            }catch
            {}
       }
        
        static void RegisterSQLDMO()
        {
            System.Diagnostics.ProcessStartInfo psi =
                new System.Diagnostics.ProcessStartInfo("cmd.exe");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
            System.IO.StreamWriter sw = p.StandardInput;
            sw.WriteLine("regsvr32.exe /s- \"sqldmo.dll\"");
            // Closing standard input ends cmd's input, so it exits after the command and
            // WaitForExit can return.
            sw.Close();
            p.WaitForExit();
            p.Close();
        }
    }
}
