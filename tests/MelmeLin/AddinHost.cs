using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using MelmeLin;
using MelriNix.Classes.dbProviders;
using Taldalin.Tests.MelriNix;

namespace Taldalin.Tests.MelmeLin
{
    /// <summary>
    /// Plays Office for the add-in in a test: connects an AddinModule to a host application, clicks
    /// one of its buttons, closes the message boxes the click shows (keeping their text) and, at the
    /// end, the windows it opened.
    /// </summary>
    internal sealed class AddinHost : IDisposable
    {
        public readonly AddinModule Module = new AddinModule();
        public readonly List<string> Messages = new List<string>();

        public AddinHost(object application)
        {
            Module.OnConnection(application);
        }

        /// <summary>Clicks the button held in the module's field of that name, as Office does.</summary>
        public void Click(string buttonField)
        {
            object button = typeof(AddinModule).GetField(buttonField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Module);
            using (ModalBoxCloser closer = new ModalBoxCloser())
            {
                if (button is ADXRibbonButton)
                {
                    ((ADXRibbonButton)button).PerformClick();
                }
                else
                {
                    ((ADXCommandBarButton)button).PerformClick();
                }
                Messages.AddRange(closer.Texts);
            }
        }

        public T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        public static DataTable Rows(string sql)
        {
            using (DatabaseLayer_SQLite database = new DatabaseLayer_SQLite())
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, database.strCon))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Module.Dispose();
        }
    }
}
