using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]

namespace Szkoła.Tests
{
    /// <summary>The database of the settings, the forms' private parts, and their modal windows.</summary>
    static class Pomoc
    {
        /// <summary>Runs SQL with @p0, @p1, … taken from args.</summary>
        public static void Sql(string sql, params object[] args)
        {
            Skalar(sql, args);
        }

        public static object Skalar(string sql, params object[] args)
        {
            using (MySqlConnection c = new MySqlConnection(Properties.Settings.Default.polaczenie))
            {
                c.Open();
                MySqlCommand cmd = new MySqlCommand(sql, c);
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        public static void Wyczysc(params string[] tabele)
        {
            foreach (string t in tabele)
            {
                Sql("truncate table " + t);
            }
        }

        public static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static string Tekst(object o, string nazwa)
        {
            return Pole<Control>(o, nazwa).Text;
        }

        public static void Wywolaj(object o, string metoda, params object[] args)
        {
            o.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static void Klik(object o, string przycisk)
        {
            Pole<Button>(o, przycisk).PerformClick();
        }

        /// <summary>
        /// Runs act and answers, in turn, each modal window that it opens: a DialogResult answers
        /// a message box; a Func gets the window on every tick until it returns true. Returns the
        /// captions of the answered message boxes; a window with no answer left is cancelled.
        /// </summary>
        public static List<string> Okna(Action act, params object[] odpowiedzi)
        {
            List<string> podpisy = new List<string>();
            HashSet<Form> zalatwione = new HashSet<Form>();
            int i = 0;
            DateTime koniec = DateTime.Now.AddSeconds(30);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && !zalatwione.Contains(x));
                if (f == null)
                {
                    return;
                }
                if (i >= odpowiedzi.Length || DateTime.Now > koniec)
                {
                    podpisy.Add("bez odpowiedzi: " + f.Text);
                    zalatwione.Add(f);
                    f.DialogResult = DialogResult.Cancel;
                }
                else if (odpowiedzi[i] is DialogResult)
                {
                    podpisy.Add(f.Text);
                    zalatwione.Add(f);
                    f.DialogResult = (DialogResult)odpowiedzi[i++];
                }
                else
                {
                    try
                    {
                        if (((Func<Form, bool>)odpowiedzi[i])(f))
                        {
                            zalatwione.Add(f);
                            i++;
                        }
                    }
                    catch (Exception ex)
                    {
                        podpisy.Add(f.Text + ": " + ex.Message);
                        zalatwione.Add(f);
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
            }
            return podpisy;
        }

        /// <summary>Opens Wydruki as the program does and reads it once its data is loaded.</summary>
        public static Wydruk Drukuj(Wydruki wydruki)
        {
            Wydruk wydruk = new Wydruk();
            CollectionAssert.IsEmpty(Okna(() => wydruki.ShowDialog(), (Func<Form, bool>)wydruk.Czytaj));
            return wydruk;
        }
    }

    /// <summary>What an open Wydruki window holds once its timer has loaded the data: its baza and the viewer's text.</summary>
    class Wydruk
    {
        public DataSet Baza;
        public string Widok;
        public string Raport;

        public bool Czytaj(Form f)
        {
            if (Pomoc.Pole<System.Windows.Forms.Timer>(f, "timer1").Enabled)
            {
                return false;
            }
            Baza = Pomoc.Pole<DataSet>(f, "baza");
            Microsoft.Reporting.WinForms.ReportViewer viewer = Pomoc.Pole<Microsoft.Reporting.WinForms.ReportViewer>(f, "reportViewer1");
            Widok = viewer.Controls[0].Text;
            Raport = viewer.LocalReport.ReportPath;
            f.Close();
            StringAssert.DoesNotContain("Error", Widok);
            return true;
        }

        public string[] Wiersze(string tabela)
        {
            return Baza.Tables[tabela].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }
    }
}
