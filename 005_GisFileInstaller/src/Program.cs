/*
 * Shows whether the current Windows user is in the Administrators role, then exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;
using System.Security.Policy;
using System.Security.Permissions;

namespace GisFileInstaller
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AppDomain myDomain = Thread.GetDomain();
            // This policy makes CurrentPrincipal a WindowsPrincipal, which the cast below needs.
            myDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal myPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;

            if (myPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                MessageBox.Show("ADMIN");
            }
            else
            {
                MessageBox.Show("NON ADMIN");
            }
            
            // Exits with the generic error code in both cases.
            Environment.Exit(Kostants.k__TERMINATE_GenericError);
        }
    }
}
