using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Windows.Forms;

namespace JavaPathClass
{
    //MyInstallerClass derives from base class Installer to customize the behaviors.
    [RunInstaller(true)]
    public class MyInstallerClass : System.Configuration.Install.Installer
    {
        JavaHomeForm jreDialog;
        public MyInstallerClass()
        {
        }

        //Override the Install method
        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);
            object targetPath = this.Context.Parameters["targetPath"];
            object configDestination = targetPath + @"install\";
            object jrePath = this.Context.Parameters["jrePath"];

            jreDialog = new JavaHomeForm();
            // Pass install folder to jre form
            jreDialog.setInstallPath(configDestination);
            // Pass jre path to jre form
            jreDialog.setJavaPath(jrePath);
            // Main app installation path
            jreDialog.setAppPath(targetPath);

            jreDialog.checkJre();
            if (DialogResult.OK != jreDialog.ShowDialog())
            {
                throw new InstallException("Installation Aborted");
            }
        }

        //Prints usage; the installer is run through InstallUtil.exe.
        public static void Main()
        {
            Console.WriteLine("Usage : installutil.exe Installer.exe ");
        }        
    }

}
