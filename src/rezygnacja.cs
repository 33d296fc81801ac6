/*
 * Records a pupil's resignation from a course. On load, it reads the pupil's payment row for the
 * course and fills in either a single-payment amount or twelve installment amounts, enabling only
 * the boxes of the kind in use. On save, once a long enough reason has been typed, it inserts
 * those amounts with the course, teacher and level into one table and writes the reason and date
 * into the resignation record, all within one transaction. Both handlers share one static
 * connection and a per-instance command, opening the connection at the start of their work and
 * closing it at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;

namespace Szkoła
{
    /// <summary>
    /// A fixed-size tool window, centred on screen, whose layout is built in code by
    /// InitializeComponent.
    /// </summary>
    public class rezygnacja : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the null check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label24;
        private TextBox textBox18;
        private TextBox rata12;
        private TextBox rata11;
        private TextBox rata10;
        private Label label4;
        private TextBox rata9;
        private Label label2;
        private TextBox rata8;
        private Label label5;
        private TextBox rata7;
        private Label label6;
        private TextBox rata6;
        private Label label7;
        private TextBox rata5;
        private Label label8;
        private TextBox rata4;
        private Label label18;
        private TextBox rata3;
        private Label label19;
        private TextBox rata2;
        private Label label20;
        private TextBox rata1;
        private Label label21;
        private Label label22;
        private Label label23;
        private DateTimePicker dateTimePicker1;
        private TextBox textBox1;
        private Label label3;
        private Label label9;
        private Button button1;
        /// <summary>
        /// The caller must set these fields before the form is shown. Load reads id_ucznia and
        /// id_kursu, and the save uses id_rezygnacji, kurs, nauczyciel and poziom.
        /// </summary>
        public int id_rezygnacji;
        public int id_ucznia;
        public int id_kursu;
        /// <summary>
        /// Reader is shared between the load and save handlers; each reader is closed before the
        /// connection is used again.
        /// </summary>
        public MySqlDataReader Reader;
        /// <summary>
        /// Being static, the connection string is read once, when the type is first used, and every
        /// instance of this form shares the one connection built from it.
        /// </summary>
        public static string polaczenie = Properties.Settings.Default["polaczenie"].ToString();
        public static MySqlConnection connection = new MySqlConnection(polaczenie);
        public string nauczyciel = "";
        public string kurs = "";
        public string poziom = "";
        /// <summary>
        /// Each form gets its own command, bound to the shared connection; Load leaves its
        /// parameter on it, which is why the save handler clears the parameters first.
        /// </summary>
        public MySqlCommand command = connection.CreateCommand();
        public rezygnacja()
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
        /// <summary>
        /// Every amount box starts disabled and holds "0", so a box that Load does not fill still
        /// sends 0 when saved.
        /// </summary>
        private void InitializeComponent()
        {
            label24 = new Label();
            textBox18 = new TextBox();
            rata12 = new TextBox();
            rata11 = new TextBox();
            rata10 = new TextBox();
            label4 = new Label();
            rata9 = new TextBox();
            label2 = new Label();
            rata8 = new TextBox();
            label5 = new Label();
            rata7 = new TextBox();
            label6 = new Label();
            rata6 = new TextBox();
            label7 = new Label();
            rata5 = new TextBox();
            label8 = new Label();
            rata4 = new TextBox();
            label18 = new Label();
            rata3 = new TextBox();
            label19 = new Label();
            rata2 = new TextBox();
            label20 = new Label();
            rata1 = new TextBox();
            label21 = new Label();
            label22 = new Label();
            label23 = new Label();
            dateTimePicker1 = new DateTimePicker();
            textBox1 = new TextBox();
            label3 = new Label();
            label9 = new Label();
            button1 = new Button();
            this.SuspendLayout();
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(16, 247);
            label24.Name = "label24";
            label24.Size = new Size(76, 13);
            label24.TabIndex = 58;
            label24.Text = "Płatność jedn.";
            // 
            // textBox18
            // 
            textBox18.Enabled = false;
            textBox18.Location = new Point(123, 247);
            textBox18.Name = "textBox18";
            textBox18.Size = new Size(100, 20);
            textBox18.TabIndex = 59;
            textBox18.Text = "0";
            // 
            // rata12
            // 
            rata12.Enabled = false;
            rata12.Location = new Point(306, 404);
            rata12.Name = "rata12";
            rata12.Size = new Size(100, 20);
            rata12.TabIndex = 57;
            rata12.Text = "0";
            // 
            // rata11
            // 
            rata11.Enabled = false;
            rata11.Location = new Point(306, 378);
            rata11.Name = "rata11";
            rata11.Size = new Size(100, 20);
            rata11.TabIndex = 47;
            rata11.Text = "0";
            // 
            // rata10
            // 
            rata10.Enabled = false;
            rata10.Location = new Point(306, 352);
            rata10.Name = "rata10";
            rata10.Size = new Size(100, 20);
            rata10.TabIndex = 56;
            rata10.Text = "0";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(50, 277);
            label4.Name = "label4";
            label4.Size = new Size(42, 13);
            label4.TabIndex = 43;
            label4.Text = "RATA I";
            // 
            // rata9
            // 
            rata9.Enabled = false;
            rata9.Location = new Point(306, 326);
            rata9.Name = "rata9";
            rata9.Size = new Size(100, 20);
            rata9.TabIndex = 52;
            rata9.Text = "0";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(244, 277);
            label2.Name = "label2";
            label2.Size = new Size(52, 13);
            label2.TabIndex = 41;
            label2.Text = "RATA VII";
            // 
            // rata8
            // 
            rata8.Enabled = false;
            rata8.Location = new Point(306, 300);
            rata8.Name = "rata8";
            rata8.Size = new Size(100, 20);
            rata8.TabIndex = 55;
            rata8.Text = "0";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(47, 303);
            label5.Name = "label5";
            label5.Size = new Size(45, 13);
            label5.TabIndex = 44;
            label5.Text = "RATA II";
            // 
            // rata7
            // 
            rata7.Enabled = false;
            rata7.Location = new Point(306, 274);
            rata7.Name = "rata7";
            rata7.Size = new Size(100, 20);
            rata7.TabIndex = 46;
            rata7.Text = "0";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(244, 303);
            label6.Name = "label6";
            label6.Size = new Size(55, 13);
            label6.TabIndex = 39;
            label6.Text = "RATA VIII";
            label6.TextAlign = ContentAlignment.TopRight;
            // 
            // rata6
            // 
            rata6.Enabled = false;
            rata6.Location = new Point(123, 404);
            rata6.Name = "rata6";
            rata6.Size = new Size(100, 20);
            rata6.TabIndex = 54;
            rata6.Text = "0";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(44, 329);
            label7.Name = "label7";
            label7.Size = new Size(48, 13);
            label7.TabIndex = 32;
            label7.Text = "RATA III";
            // 
            // rata5
            // 
            rata5.Enabled = false;
            rata5.Location = new Point(123, 378);
            rata5.Name = "rata5";
            rata5.Size = new Size(100, 20);
            rata5.TabIndex = 53;
            rata5.Text = "0";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(244, 329);
            label8.Name = "label8";
            label8.Size = new Size(49, 13);
            label8.TabIndex = 37;
            label8.Text = "RATA IX";
            // 
            // rata4
            // 
            rata4.Enabled = false;
            rata4.Location = new Point(123, 352);
            rata4.Name = "rata4";
            rata4.Size = new Size(100, 20);
            rata4.TabIndex = 51;
            rata4.Text = "0";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(43, 355);
            label18.Name = "label18";
            label18.Size = new Size(49, 13);
            label18.TabIndex = 36;
            label18.Text = "RATA IV";
            // 
            // rata3
            // 
            rata3.Enabled = false;
            rata3.Location = new Point(123, 326);
            rata3.Name = "rata3";
            rata3.Size = new Size(100, 20);
            rata3.TabIndex = 50;
            rata3.Text = "0";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(244, 355);
            label19.Name = "label19";
            label19.Size = new Size(46, 13);
            label19.TabIndex = 35;
            label19.Text = "RATA X";
            // 
            // rata2
            // 
            rata2.Enabled = false;
            rata2.Location = new Point(123, 300);
            rata2.Name = "rata2";
            rata2.Size = new Size(100, 20);
            rata2.TabIndex = 49;
            rata2.Text = "0";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(46, 381);
            label20.Name = "label20";
            label20.Size = new Size(46, 13);
            label20.TabIndex = 34;
            label20.Text = "RATA V";
            // 
            // rata1
            // 
            rata1.Enabled = false;
            rata1.Location = new Point(123, 274);
            rata1.Name = "rata1";
            rata1.Size = new Size(100, 20);
            rata1.TabIndex = 48;
            rata1.Text = "0";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(244, 381);
            label21.Name = "label21";
            label21.Size = new Size(49, 13);
            label21.TabIndex = 33;
            label21.Text = "RATA XI";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(43, 407);
            label22.Name = "label22";
            label22.Size = new Size(49, 13);
            label22.TabIndex = 38;
            label22.Text = "RATA VI";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(244, 407);
            label23.Name = "label23";
            label23.Size = new Size(52, 13);
            label23.TabIndex = 40;
            label23.Text = "RATA XII";
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Location = new Point(112, 16);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(294, 20);
            dateTimePicker1.TabIndex = 60;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(112, 42);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(294, 190);
            textBox1.TabIndex = 61;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 22);
            label3.Name = "label3";
            label3.Size = new Size(80, 13);
            label3.TabIndex = 58;
            label3.Text = "Data rezygnacji";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(2, 42);
            label9.Name = "label9";
            label9.Size = new Size(90, 13);
            label9.TabIndex = 58;
            label9.Text = "Powód rezygnacji";
            // 
            // button1
            // 
            button1.Image = Properties.Resources.ok;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(179, 449);
            button1.Name = "button1";
            button1.Size = new Size(90, 32);
            button1.TabIndex = 62;
            button1.Text = "ZAPISZ";
            button1.TextAlign = ContentAlignment.MiddleRight;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // rezygnacja
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(448, 493);
            this.Controls.Add(button1);
            this.Controls.Add(textBox1);
            this.Controls.Add(dateTimePicker1);
            this.Controls.Add(label9);
            this.Controls.Add(label3);
            this.Controls.Add(label24);
            this.Controls.Add(textBox18);
            this.Controls.Add(rata12);
            this.Controls.Add(rata11);
            this.Controls.Add(rata10);
            this.Controls.Add(label4);
            this.Controls.Add(rata9);
            this.Controls.Add(label2);
            this.Controls.Add(rata8);
            this.Controls.Add(label5);
            this.Controls.Add(rata7);
            this.Controls.Add(label6);
            this.Controls.Add(rata6);
            this.Controls.Add(label7);
            this.Controls.Add(rata5);
            this.Controls.Add(label8);
            this.Controls.Add(rata4);
            this.Controls.Add(label18);
            this.Controls.Add(rata3);
            this.Controls.Add(label19);
            this.Controls.Add(rata2);
            this.Controls.Add(label20);
            this.Controls.Add(rata1);
            this.Controls.Add(label21);
            this.Controls.Add(label22);
            this.Controls.Add(label23);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "rezygnacja";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rezygnacja";
            this.Load += new EventHandler(rezygnacja_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void rezygnacja_Load(object sender, EventArgs e)
        {
            // If the query or a read throws, the finally block still closes the shared connection,
            // and with it the reader.
            connection.Open();
            try
            {
                // The pupil id is a number and is placed straight into the text, while the course
                // id goes in as a parameter.
                command.CommandText = "select * from uKursy where id_ucznia = " + id_ucznia + " and id_kursu = @id_kursu";
                command.Parameters.AddWithValue("@id_kursu", id_kursu);
                Reader = command.ExecuteReader();
                // Only the row of the course the pupil resigns from is read.
                while (Reader.Read())
                {
                    // Ordinal 1 holds the single-payment amount; if it is above zero, only that
                    // box is enabled and the twelve installment boxes keep "0".
                    if (Reader.GetDecimal(1) > 0)
                    {
                        // The dot is swapped for a comma so the box shows a comma whatever
                        // separator the current culture gives; for example, 150.50 is shown as
                        // "150,50".
                        textBox18.Text = Reader.GetDecimal(1).ToString().Replace('.',',');
                        textBox18.Enabled = true;
                    }
                    else
                    {
                        // Ordinals 2 to 13 map in order onto installments one to twelve.
                        rata1.Text = Reader.GetDecimal(2).ToString().Replace('.', ',');
                        rata2.Text = Reader.GetDecimal(3).ToString().Replace('.', ',');
                        rata3.Text = Reader.GetDecimal(4).ToString().Replace('.', ',');
                        rata4.Text = Reader.GetDecimal(5).ToString().Replace('.', ',');
                        rata5.Text = Reader.GetDecimal(6).ToString().Replace('.', ',');
                        rata6.Text = Reader.GetDecimal(7).ToString().Replace('.', ',');
                        rata7.Text = Reader.GetDecimal(8).ToString().Replace('.', ',');
                        rata8.Text = Reader.GetDecimal(9).ToString().Replace('.', ',');
                        rata9.Text = Reader.GetDecimal(10).ToString().Replace('.', ',');
                        rata10.Text = Reader.GetDecimal(11).ToString().Replace('.', ',');
                        rata11.Text = Reader.GetDecimal(12).ToString().Replace('.', ',');
                        rata12.Text = Reader.GetDecimal(13).ToString().Replace('.', ',');
                        rata1.Enabled = true;
                        rata2.Enabled = true;
                        rata3.Enabled = true;
                        rata4.Enabled = true;
                        rata5.Enabled = true;
                        rata6.Enabled = true;
                        rata7.Enabled = true;
                        rata8.Enabled = true;
                        rata9.Enabled = true;
                        rata10.Enabled = true;
                        rata11.Enabled = true;
                        rata12.Enabled = true;
                    }
                }
            }
            finally
            {
                connection.Close();
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The reason must be longer than three characters: "abcd" passes, while "abc" or
                // an empty box shows the warning and saves nothing.
                if (textBox1.Text.Length > 3)
                {
                    connection.Open();
                    // The insert and the update are committed together; if either fails, the catch
                    // below closes the connection, which rolls the insert back.
                    MySqlTransaction transakcja = connection.BeginTransaction();
                    // This clears the @id_kursu parameter that Load left on the shared command.
                    command.Parameters.Clear();
                    command.CommandText = "insert into rKursy(id_szkoly,id_rezygnacji,platnoscjedn,rata1,rata2,rata3,rata4,rata5,rata6,rata7,rata8,rata9,rata10,rata11,rata12,kurs,nauczyciel,intensywnosc) values(@id_szkoly,@id_rezygnacji,@platnoscjedn,@rata1,@rata2,@rata3,@rata4,@rata5,@rata6,@rata7,@rata8,@rata9,@rata10,@rata11,@rata12,@kurs,@nauczyciel,@intensywnosc)";
                    command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                    command.Parameters.AddWithValue("@id_rezygnacji", id_rezygnacji);
                    // Commas are turned back into dots, reversing the display change from Load, so
                    // "150,50" is sent as "150.50"; amounts are passed as strings, disabled boxes
                    // included.
                    command.Parameters.AddWithValue("@platnoscjedn", textBox18.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata1", rata1.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata2", rata2.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata3", rata3.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata4", rata4.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata5", rata5.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata6", rata6.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata7", rata7.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata8", rata8.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata9", rata9.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata10", rata10.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata11", rata11.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@rata12", rata12.Text.Replace(",", "."));
                    command.Parameters.AddWithValue("@kurs", kurs);
                    command.Parameters.AddWithValue("@nauczyciel", nauczyciel);
                    command.Parameters.AddWithValue("@intensywnosc", poziom);
                    // A connection can hold only one open reader, so each reader is closed at
                    // once, before the next command runs.
                    Reader = command.ExecuteReader();
                    Reader.Close();
                    command.Parameters.Clear();
                    // The same id_rezygnacji is used both as a column of the new rKursy row and as
                    // the key of the rezygnacje row, which links the two.
                    command.CommandText = "update rezygnacje set powod = @powod, datarezygnacji = @datarezygnacji where id_rezygnacja = @id_rezygnacji";
                    // The reason is stored in upper case.
                    command.Parameters.AddWithValue("@powod", textBox1.Text.ToUpper());
                    // Using .Date drops the time of day from the picker's value, so only the
                    // calendar date is stored.
                    command.Parameters.AddWithValue("@datarezygnacji", dateTimePicker1.Value.Date);
                    command.Parameters.AddWithValue("@id_rezygnacji", id_rezygnacji);
                    Reader = command.ExecuteReader();
                    Reader.Close();
                    command.Parameters.Clear();
                    transakcja.Commit();
                    // The connection is closed before the form closes, so the next use of the
                    // shared connection finds it closed and can open it again.
                    connection.Close();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Wpisz poprawnie powód rezygnacji", "UWAGA!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // After a failure, the message is shown and the form stays open, so the user can
                // correct the input and press the button again.
                connection.Close();
                MessageBox.Show(ex.Message, "UWAGA!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
