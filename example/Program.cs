using System;
using System.Collections;
using System.Configuration.Install;

namespace JavaPathClass
{
    //Does InstallUtil's part for MyInstallerClass: hands it /targetPath and /jrePath through
    //its Context and runs Install.
    public class Program
    {
        public static int Main(string[] args)
        {
            MyInstallerClass installer = new MyInstallerClass();
            installer.Context = new InstallContext();
            foreach (string arg in args)
            {
                string[] pair = arg.TrimStart('/').Split(new char[] { '=' }, 2);
                if (pair.Length == 2)
                {
                    installer.Context.Parameters[pair[0]] = pair[1];
                }
            }
            try
            {
                installer.Install(new Hashtable());
            }
            catch (InstallException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("The install ended.");
            return 0;
        }
    }
}
