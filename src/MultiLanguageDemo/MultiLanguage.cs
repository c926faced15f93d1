using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace WinFormQueu.MultiLanguageDemo
{
    /// <summary>
    /// Switches the display language: the UI culture picks which .resx the resource managers read.
    /// </summary>
    public static class MultiLanguage
    {
        /// <summary>
        /// Makes the culture the UI culture of this thread and of every thread started later.
        /// </summary>
        public static void SetDefaultLanguage(string lang)
        {
            CultureInfo culture = new CultureInfo(lang);
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        /// <summary>
        /// Re-applies formType's resources in the current UI culture to the form and to every
        /// control inside it, found by name.
        /// </summary>
        public static void LoadLanguage(Form form, Type formType)
        {
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            resources.ApplyResources(form, "$this");
            LoadControls(form, resources);
        }

        private static void LoadControls(Control parent, ComponentResourceManager resources)
        {
            foreach (Control control in parent.Controls)
            {
                resources.ApplyResources(control, control.Name);
                LoadControls(control, resources);
            }
        }
    }
}
