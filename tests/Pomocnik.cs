using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The forms share static fields, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bc_Simulace.Tests
{
    /// <summary>
    /// Test helpers: private fields, controls by name, and modal windows handled from inside their loop.
    /// </summary>
    static class Pomocnik
    {
        public static T pole<T>(object objekt, string nazev)
        {
            Type typ = objekt as Type ?? objekt.GetType();
            return (T)typ.GetField(nazev, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .GetValue(objekt is Type ? null : objekt);
        }

        public static T prvek<T>(Control rodic, string nazev) where T : Control
        {
            return (T)rodic.Controls.Find(nazev, true).Single();
        }

        /// <summary>
        /// Runs spust, which opens a modal window; akce gets the first visible form that hledej accepts.
        /// A window that akce leaves open is closed, so a test never waits on it.
        /// </summary>
        public static void vDialogu(Func<Form, bool> hledej, Action spust, Action<Form> akce)
        {
            Exception chyba = null;
            bool hotovo = false;
            Timer casovac = new Timer { Interval = 50 };
            casovac.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && hledej(f));
                if (dialog == null || hotovo) return;
                hotovo = true;
                casovac.Stop();
                try { akce(dialog); } catch (Exception ex) { chyba = ex; }
                if (dialog.DialogResult == DialogResult.None) dialog.Close();
            };
            casovac.Start();
            try { spust(); } finally { casovac.Dispose(); }
            if (chyba != null) ExceptionDispatchInfo.Capture(chyba).Throw();
        }

        public static void vDialogu<T>(Action spust, Action<T> akce) where T : Form
        {
            vDialogu(f => f is T, spust, f => akce((T)f));
        }

        /// <summary>
        /// Runs akce and returns the text of the message box it shows (null if none), closing the box.
        /// </summary>
        public static string hlaska(Action akce)
        {
            string text = null;
            vDialogu(f => f.GetType().Name == "MessageBoxForm", akce, box => text = pole<string>(box, "msgbox_text"));
            return text;
        }

        public static void klikni(Control rodic, string tlacitko)
        {
            prvek<Button>(rodic, tlacitko).PerformClick();
        }
    }
}
