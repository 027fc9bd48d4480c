using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GisFileInstaller.Tests
{
    // The installer's forms are internal: they are reached by name. Runs under Xvfb (xvfb-run).
    public class FormTests
    {
        static readonly Assembly Installer = typeof(GisFileInstaller.GistFile).Assembly;
        const BindingFlags Campi = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // I4: the licence form opens with its resources; "Inserisci in un secondo momento" closes it.
        [Fact]
        public void FormLicenza_InserisciInUnSecondoMomento_ChiudeIlForm()
        {
            var form = (Form)Activator.CreateInstance(Installer.GetType("GisFileInstaller.formInserimentoLicenza"), true);
            Assert.Equal(4, ((ImageList)form.GetType().GetField("imgl_Local", Campi).GetValue(form)).Images.Count);
            form.Show();
            ((Button)form.GetType().GetField("button1", Campi).GetValue(form)).PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
