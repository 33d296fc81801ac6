using System;
using System.Reflection;
using System.Windows.Forms;

namespace Szkoła
{
    static class Program
    {
        /// <summary>
        /// Opens the form named by the first argument, after setting the public fields named by
        /// the others as name=value, as the rest of the school program sets them before it shows
        /// the form. Example: Szkola.exe WydanieMagazyn wydanie=true
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Szkola.exe WydanieMagazyn|zapiszKurs|rezygnacja|Wydruki [pole=wartość ...]");
                return;
            }
            Application.EnableVisualStyles();
            Form form = (Form)Activator.CreateInstance(Type.GetType("Szkoła." + args[0], true));
            for (int i = 1; i < args.Length; i++)
            {
                string[] pole = args[i].Split(new[] { '=' }, 2);
                FieldInfo field = form.GetType().GetField(pole[0]);
                field.SetValue(form, Convert.ChangeType(pole[1], field.FieldType));
            }
            form.ShowDialog();
        }
    }
}
