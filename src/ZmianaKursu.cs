/*
 * When ZAPISZ is clicked, the form first checks the reason. It then writes one zmianaKursu row
 * with a single insert ... select, which looks up both courses and their teachers within the
 * current school. The form closes only after that insert succeeds. Any exception closes the shared
 * connection and shows its message, and the form stays open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Szkoła
{
    /// <summary>
    /// Records a pupil's change of course in zmianaKursu: the date, the reason, and the name and
    /// teacher of the old course (id_kursuB) and of the new one (id_kursuJ). The caller sets
    /// id_kursuB, id_kursuJ and id_dziecka before the form is shown.
    /// </summary>
    public class ZmianaKursu : Form
    {
        private System.ComponentModel.IContainer components;
        private DateTimePicker dateTimePicker1;
        private TextBox textBox1;
        private Label label3;
        private Label label9;
        private Button button1;
        public int id_kursuB;
        public int id_kursuJ;
        public int id_dziecka;
        /// <summary>
        /// Shared by every ZmianaKursu instance. The click handler opens it and closes it on both
        /// the success path and the failure path.
        /// </summary>
        public static MySqlConnection connection = new MySqlConnection(Properties.Settings.Default["polaczenie"].ToString());
        public MySqlCommand command = connection.CreateCommand();

        public ZmianaKursu()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            dateTimePicker1 = new DateTimePicker();
            textBox1 = new TextBox();
            label3 = new Label();
            label9 = new Label();
            button1 = new Button();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Location = new Point(112, 16);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(294, 20);
            dateTimePicker1.TabIndex = 0;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(112, 42);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(294, 190);
            textBox1.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 22);
            label3.Name = "label3";
            label3.Size = new Size(80, 13);
            label3.Text = "Data zmiany";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(2, 42);
            label9.Name = "label9";
            label9.Size = new Size(90, 13);
            label9.Text = "Powód zmiany";
            // 
            // button1
            // 
            button1.Image = Properties.Resources.ok;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(179, 249);
            button1.Name = "button1";
            button1.Size = new Size(90, 32);
            button1.TabIndex = 2;
            button1.Text = "ZAPISZ";
            button1.TextAlign = ContentAlignment.MiddleRight;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // ZmianaKursu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(448, 293);
            this.Controls.Add(button1);
            this.Controls.Add(textBox1);
            this.Controls.Add(dateTimePicker1);
            this.Controls.Add(label9);
            this.Controls.Add(label3);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ZmianaKursu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zmiana kursu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // As for a resignation, the reason must be longer than 3 characters.
                if (textBox1.Text.Length > 3)
                {
                    connection.Open();
                    command.Parameters.Clear();
                    // Each course's teacher is written as "nazwisko imie", as zapiszKurs shows it.
                    command.CommandText = "insert into zmianaKursu(id_ucznia,gdzieJ,lektorJ,data,gdzieB,lektorB,powod) " +
                        "select @id_ucznia, j.nazwa, concat(nj.nazwisko,' ',nj.imie), @data, b.nazwa, concat(nb.nazwisko,' ',nb.imie), @powod " +
                        "from kursy j join nauczyciele nj on nj.id_nauczyciela = j.id_nauczyciela and nj.id_szkoly = j.id_szkoly, " +
                        "kursy b join nauczyciele nb on nb.id_nauczyciela = b.id_nauczyciela and nb.id_szkoly = b.id_szkoly " +
                        "where j.id_kursu = @id_kursuJ and b.id_kursu = @id_kursuB and j.id_szkoly = @id_szkoly and b.id_szkoly = @id_szkoly";
                    command.Parameters.AddWithValue("@id_ucznia", id_dziecka);
                    // Date drops the time of day, so the stored date is the picked day only. The
                    // tests expect today's date when the picker is left untouched.
                    command.Parameters.AddWithValue("@data", dateTimePicker1.Value.Date);
                    command.Parameters.AddWithValue("@powod", textBox1.Text);
                    command.Parameters.AddWithValue("@id_kursuJ", id_kursuJ);
                    command.Parameters.AddWithValue("@id_kursuB", id_kursuB);
                    // The same @id_szkoly limits both courses, and through the join conditions it
                    // also limits both teachers, to the current school.
                    command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                    // If either course, or either course's teacher, is missing for this school,
                    // the select yields no row. The insert then adds nothing and raises no error.
                    // Example: id_kursuB 1 and id_kursuJ 2 give gdzieJ "Niemiecki B1", lektorJ
                    // "Nowak Anna", gdzieB "Angielski A1" and lektorB "Kowalski Jan".
                    command.ExecuteNonQuery();
                    connection.Close();
                    // Reached only after a successful insert.
                    this.Close();
                }
                else
                {
                    // A reason of 3 characters or fewer, such as "abc", stops here before the
                    // database is touched, and the form stays open.
                    MessageBox.Show("Wpisz poprawnie powód zmiany kursu", "UWAGA!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // Closing here lets the next click Open the shared connection again. Close on a
                // connection that is already closed does nothing.
                connection.Close();
                MessageBox.Show(ex.Message, "UWAGA!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
