/*
 * Runs a client or server installation through ClientInstaller or ServerInstaller while showing
 * the shared progress form. Each run is wrapped in a log session opened at
 * Kostants.gsys__prelogpath. When performInstall returns true, the progress form is turned from a
 * modeless window into a modal dialog, so the method blocks until the user closes it. On false the
 * form is left open as it is and the method returns straight away.
 */
using System;
using System.Windows.Forms;

namespace GisFileInstaller
{
    public class GistFile
    {
        public GistFile()
        { 
        
        }

        public bool installClient(string gideskpath, string sigla, string servername, string serverip, Boolean IsX64)
        {

            Logging.Instance.StartLog(Kostants.gsys__prelogpath);
            Logging.Instance.PushLog();

            formProgressoInstallazione.Instance.Show();
            Kostants.gf__pb.Show();

            // Eseguiamo l'installazione del client
            ClientInstaller clientInst = new ClientInstaller(gideskpath, sigla, servername, serverip, IsX64);
            Boolean ret = clientInst.performInstall();
            // Se ci sono stati degli errori o degli avvertimenti (?) rimaniamo in attesa che venga premuto Ok
            if (ret == true)
            { 
                formProgressoInstallazione.Instance.PulsanteChiudi.Enabled = true;
                // The form must be hidden before ShowDialog, because WinForms refuses to show an
                // already visible form modally.
                formProgressoInstallazione.Instance.Hide();
                formProgressoInstallazione.Instance.UseWaitCursor = false;
                Kostants.gf__pb.Hide();
                // Blocks here until the progress form is closed.
                formProgressoInstallazione.Instance.ShowDialog();

            }

            Logging.Instance.PopLog();
            Logging.Instance.StopLog();

            return ret;

        }

        public bool installServer(string gisfilePath, string sigla, string servername, string serverip, string gisstudiopath, Boolean IsX64) {

            Logging.Instance.StartLog(Kostants.gsys__prelogpath);
            Logging.Instance.PushLog();

            try
            {

                formProgressoInstallazione.Instance.Show();
                Kostants.gf__pb.Show();

                // Eseguiamo l'installazione del server
                ServerInstaller serverInst = new ServerInstaller(gisfilePath, sigla, servername, serverip, gisstudiopath, IsX64);
                Boolean ret = serverInst.performInstall();
                // Se ci sono stati degli errori o degli avvertimenti (?) rimaniamo in attesa che venga premuto Ok
                if (ret == true)
                {
                    formProgressoInstallazione.Instance.PulsanteChiudi.Enabled = true;
                    formProgressoInstallazione.Instance.Hide();
                    formProgressoInstallazione.Instance.UseWaitCursor = false;
                    Kostants.gf__pb.Hide();
                    formProgressoInstallazione.Instance.ShowDialog();

                }

                Logging.Instance.PopLog();
                Logging.Instance.StopLog();

                return ret;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }

    
}
