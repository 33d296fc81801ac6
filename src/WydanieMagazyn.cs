/*
 * Builds a stock document on a grid of products and saves it to MySQL: an issue when `wydanie` is
 * true, which lowers stock, or a receipt when it is false, which raises it. On Load, `start` works
 * out the next document number and fills the number boxes from a mask taken from settings.
 * `button6` opens a product picker, and `dodajprodukt` appends the chosen product as a grid row.
 * `dataGridView1_CellEndEdit` recalculates a row's VAT and gross values each time its quantity is
 * edited. `button2` inserts the header row, reads back its id, inserts one item row per grid row
 * and adjusts stock, then offers to print. Every method shares one static connection and one
 * command and reader, opening and closing the connection around its own statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Szkoła
{
    /// <summary>
    /// Works in the mode chosen by `wydanie`, which the caller sets before showing the form,
    /// because Load reads it to pick the numbering tables.
    /// </summary>
    public class WydanieMagazyn : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox nazwa;
        private System.Windows.Forms.TextBox adres;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox maska;
        private System.Windows.Forms.TextBox nr;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.TextBox nrzmaska;

        public WydanieMagazyn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Read once, when the type is initialised, from the application settings.
        /// </summary>
        public static string polaczenie = Properties.Settings.Default["polaczenie"].ToString();
        /// <summary>
        /// Static, so all instances of this form share this single connection; each method opens it
        /// and closes it again before another method needs it.
        /// </summary>
        public static MySqlConnection connection = new MySqlConnection(polaczenie);

        /// <summary>
        /// Created from the shared connection and reused by every method; each one overwrites
        /// `CommandText` and, where it binds values, clears `Parameters` first.
        /// </summary>
        public MySqlCommand command = connection.CreateCommand();
        public MySqlDataReader Reader;
        /// <summary>
        /// True means an issue, using the `wydanie` tables and subtracting stock; false means a
        /// receipt, using the `przyjecie` tables and adding stock.
        /// </summary>
        public bool wydanie;
        /// <summary>
        /// Holds the id of the header row just saved. It is used for the item rows and passed to
        /// the print form; in receipt mode it holds the `id_przyjecia` value.
        /// </summary>
        private int id_wydania;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the `AddRange` columns fixes the cell indices used
        /// elsewhere: 0 product id (hidden), 1 LP, 2 name, 3 quantity, 4 unit gross, 5 VAT %, 6 VAT
        /// amount, 7 gross value, 8 stock (hidden).
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nazwa = new System.Windows.Forms.TextBox();
            this.adres = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.maska = new System.Windows.Forms.TextBox();
            this.nr = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.nrzmaska = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nazwa);
            this.groupBox1.Controls.Add(this.adres);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 97);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WZ ";
            // 
            // nazwa
            // 
            this.nazwa.Location = new System.Drawing.Point(16, 23);
            this.nazwa.Name = "nazwa";
            this.nazwa.Size = new System.Drawing.Size(312, 20);
            this.nazwa.TabIndex = 0;
            // 
            // adres
            // 
            this.adres.Location = new System.Drawing.Point(16, 49);
            this.adres.Name = "adres";
            this.adres.Size = new System.Drawing.Size(312, 20);
            this.adres.TabIndex = 0;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(426, 89);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(180, 20);
            this.dateTimePicker1.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(382, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Data Wystawienia";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(382, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Numer";
            // 
            // maska
            // 
            this.maska.Enabled = false;
            this.maska.Location = new System.Drawing.Point(515, 9);
            this.maska.Name = "maska";
            this.maska.Size = new System.Drawing.Size(91, 20);
            this.maska.TabIndex = 23;
            this.maska.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nr
            // 
            this.nr.Location = new System.Drawing.Point(426, 9);
            this.nr.Name = "nr";
            this.nr.Size = new System.Drawing.Size(83, 20);
            this.nr.TabIndex = 24;
            this.nr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 35;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column6,
            this.Column8,
            this.Column7,
            this.Column9,
            this.Column4});
            this.dataGridView1.Location = new System.Drawing.Point(12, 173);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(594, 273);
            this.dataGridView1.TabIndex = 28;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // Column10
            // 
            this.Column10.HeaderText = "id_prod";
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column1.HeaderText = "LP";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 45;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Nazwa Produktu";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column3.HeaderText = "Ilość";
            this.Column3.Name = "Column3";
            this.Column3.Width = 54;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column6.HeaderText = "Cena brutto";
            this.Column6.Name = "Column6";
            this.Column6.Width = 80;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column8.HeaderText = "VAT %";
            this.Column8.Name = "Column8";
            this.Column8.Width = 60;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column7.HeaderText = "Wartość VAT";
            this.Column7.Name = "Column7";
            this.Column7.Width = 88;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column9.HeaderText = "Wartość brutto";
            this.Column9.Name = "Column9";
            this.Column9.Width = 94;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Magazyn";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            // 
            // button3
            // 
            this.button3.Image = global::Szkoła.Properties.Resources.anuluj;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(321, 468);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(99, 40);
            this.button3.TabIndex = 30;
            this.button3.Text = "ANULUJ";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Image = global::Szkoła.Properties.Resources.ok;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(212, 468);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(99, 40);
            this.button2.TabIndex = 29;
            this.button2.Text = "WYSTAW";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button6
            // 
            this.button6.Image = global::Szkoła.Properties.Resources.magazyn;
            this.button6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button6.Location = new System.Drawing.Point(12, 129);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(114, 38);
            this.button6.TabIndex = 31;
            this.button6.Text = "PRODUKTY";
            this.button6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // nrzmaska
            // 
            this.nrzmaska.Enabled = false;
            this.nrzmaska.Location = new System.Drawing.Point(426, 35);
            this.nrzmaska.Name = "nrzmaska";
            this.nrzmaska.Size = new System.Drawing.Size(180, 20);
            this.nrzmaska.TabIndex = 22;
            this.nrzmaska.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WydanieMagazyn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 536);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nrzmaska);
            this.Controls.Add(this.maska);
            this.Controls.Add(this.nr);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "WydanieMagazyn";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WydanieMagazyn";
            this.Load += new System.EventHandler(this.WydanieMagazyn_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reads one product of the configured school and appends it as a new row with quantity 0.
        /// If no product matches the id, no row is added. Choosing the same product twice adds a
        /// second row.
        /// </summary>
        public void dodajprodukt(int id)
        {
            connection.Open();
            // Reader columns 3, 4 and 5 are taken as net price, VAT % and stock, so this relies on
            // the column order returned by `select *`.
            decimal cena, vat, magazyn, brutto;
            command.CommandText = "select * from produkty where id_szkoly = " + Properties.Settings.Default["id_szkoly"] + " and id_produktu = " + id;
            Reader = command.ExecuteReader();
            while (Reader.Read())
            {
                cena = Reader.GetDecimal(3);
                vat = Reader.GetDecimal(4);
                magazyn = Reader.GetDecimal(5);
                // Example: net 10.00 at VAT 23 gives 10.00 × 1.23 = 12.30 after rounding to two
                // places.
                brutto = decimal.Round(cena * (vat / 100 + 1), 2);

                // LP is computed before the row is added, so the first row gets 1. With quantity 0
                // the VAT and gross cells still show one unit's values (2.30 and 12.30 in the
                // example above) until the quantity is edited.
                dataGridView1.Rows.Add(Reader.GetInt32(0), dataGridView1.Rows.Count + 1, Reader.GetString(2), 0,
                    brutto, vat, (brutto - cena), brutto, magazyn);
                // Every visible cell except quantity (cell 3) is locked, so the quantity is the
                // only value the user can type in.
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].ReadOnly = true;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].ReadOnly = true;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[4].ReadOnly = true;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[5].ReadOnly = true;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[6].ReadOnly = true;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[7].ReadOnly = true;
            }
            Reader.Close();
            connection.Close();
        }

        /// <summary>
        /// Finds the highest existing number for this school and adds 1. `ifnull(...,0)` makes the
        /// first document of a period number 1.
        /// </summary>
        public void start()
        {
            if (wydanie)
            {
                // A setting of "1" counts numbers within the current month; any other value counts
                // within the current year.
                if (Properties.Settings.Default["nrwz"].ToString() == "1")
                {
                    command.CommandText = "select ifnull(max(numer),0) from wydanie where id_szkoly = " + Properties.Settings.Default["id_szkoly"] +
                        " and month(data) = " + DateTime.Now.Month + " and year(data) = " + DateTime.Now.Year;
                }
                else
                {
                    command.CommandText = "select ifnull(max(numer),0) from wydanie where id_szkoly = " + Properties.Settings.Default["id_szkoly"] +
                    " and year(data) = " + DateTime.Now.Year;
                }
                
                connection.Open();
                Reader = command.ExecuteReader();
                while (Reader.Read())
                {
                    // Fills `<mies>` and `<rok>` and puts the next number in `<nr>`. Example: mask
                    // "<nr>/<mies>", existing max 4, month 3 gives "5/3" here and "5" in `nr`. The
                    // month is not zero-padded.
                    nrzmaska.Text = Properties.Settings.Default["nrwzmaska"].ToString().Replace("<mies>", DateTime.Now.Month.ToString()).Replace("<rok>", DateTime.Now.Year.ToString()).Replace("<nr>", (Reader.GetInt32(0) + 1).ToString());
                    nr.Text = (Reader.GetInt32(0) + 1).ToString();
                }
                Reader.Close();
                connection.Close();
                // The same mask with `<nr>` removed; in the example `maska` becomes "/3". On save
                // the stored `numerzmaska` is `nr` followed by this text, so it matches `nrzmaska`
                // only when `<nr>` begins the mask.
                maska.Text = Properties.Settings.Default["nrwzmaska"].ToString().Replace("<mies>", DateTime.Now.Month.ToString()).Replace("<rok>", DateTime.Now.Year.ToString()).Replace("<nr>", "");
            }
            else
            {
                // Receipt numbering mirrors the issue branch, using the `nrpz` and `nrpzmaska`
                // settings and the `przyjecie` table.
                if (Properties.Settings.Default["nrpz"].ToString() == "1")
                {
                    command.CommandText = "select ifnull(max(numer),0) from przyjecie where id_szkoly = " + Properties.Settings.Default["id_szkoly"] +
                        " and month(data) = " + DateTime.Now.Month + " and year(data) = " + DateTime.Now.Year;
                }
                else
                {
                    command.CommandText = "select ifnull(max(numer),0) from przyjecie where id_szkoly = " + Properties.Settings.Default["id_szkoly"] +
                    " and year(data) = " + DateTime.Now.Year;
                }
                connection.Open();
                Reader = command.ExecuteReader();
                while (Reader.Read())
                {
                    nr.Text = (Reader.GetInt32(0) + 1).ToString();
                    nrzmaska.Text = Properties.Settings.Default["nrpzmaska"].ToString().Replace("<mies>", DateTime.Now.Month.ToString()).Replace("<rok>", DateTime.Now.Year.ToString()).Replace("<nr>", (Reader.GetInt32(0) + 1).ToString());
                }
                Reader.Close();
                connection.Close();
                maska.Text = Properties.Settings.Default["nrpzmaska"].ToString().Replace("<mies>", DateTime.Now.Month.ToString()).Replace("<rok>", DateTime.Now.Year.ToString()).Replace("<nr>", "");
            }
        }

        /// <summary>
        /// Cancel asks for confirmation only when the grid has rows; with an empty grid it closes
        /// at once.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Wyjść nie zapisując zmian?", "UWAGA!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Shows the picker modally with its group box hidden and `wz` set, then adds whatever
        /// `id_prod` the picker holds after it closes.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            Produkty produkty = new Produkty();
            produkty.wz = true;
            produkty.groupBox1.Visible = false;
            produkty.ShowDialog();

            dodajprodukt(produkty.id_prod);
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The quantity is checked and the totals recalculated on an issue and a receipt alike;
            // only an issue compares the quantity with the stock.
            if (e.ColumnIndex == 3)
            {
                // Stays 0 when parsing fails, so a Yes answer below writes 0 back.
                decimal value = 0;
                try
                {
                    // An empty cell has a null Value, and the `ToString` call then throws; the
                    // bare catch handles that like bad text and resets the cell to 0.
                    value = decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                }
                catch
                {
                    MessageBox.Show("Wpisz poprawną wartość!", "UWAGA!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                }

                // The quantity is compared with the stock value in hidden cell 8. If the user
                // declines, the quantity is capped at the stock value, and the totals below are
                // calculated from the quantity that stays in the cell.
                if (wydanie && decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) >
                    decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells[8].Value.ToString()))
                {
                    DialogResult dr = MessageBox.Show("Stan magazynowy jest mniejszy od podanej wartości\nCzy wpisać tą wartość? Spowoduje to ujemny stan magazynowy", "UWAGA!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        // Yes keeps the quantity as entered, which lets stock go below zero once
                        // the document is saved.
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                    }
                    else
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells[8].Value.ToString());
                    }
                }
                value = decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                // Totals are recalculated from the quantity left in the cell, so a quantity of 0,
                // or one that failed to parse, gives totals of 0.
                decimal bruttoo = decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString());
                decimal vat = decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells[5].Value.ToString());
                // VAT is the part of the gross total above its net equivalent. Example: quantity
                // 2, unit gross 12.30, VAT 23: gross 24.60, net 24.60 / 1.23 = 20.00, VAT 4.60.
                decimal VAT = decimal.Round(value * bruttoo - (value * bruttoo / (vat / 100 + 1)),2);
                // The gross value is not rounded, unlike the VAT amount.
                decimal brutto = value * bruttoo;
                dataGridView1.Rows[e.RowIndex].Cells[6].Value = VAT;
                dataGridView1.Rows[e.RowIndex].Cells[7].Value = brutto;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Saving requires a name longer than three characters and at least one grid row;
            // otherwise only the error message is shown.
            if (nazwa.Text.Length > 3 && dataGridView1.Rows.Count > 0)
            {
                // If a statement fails, the finally block closes the shared connection and any open
                // reader, so the next Open does not find it still open.
                try
                {
                    if (wydanie)
                    {
                        connection.Open();
                        command.Parameters.Clear();
                        // The school id is joined into the SQL text; every other header value is
                        // bound as a parameter.
                        command.CommandText = "insert into wydanie(id_szkoly,wystawia,dane1,dane2,numer,numerzmaska,data) values(" + Properties.Settings.Default["id_szkoly"] +
                            ",@wystawia,@dane1,@dane2,@numer,@numerzmaska,@data)";
                        command.Parameters.AddWithValue("@wystawia", Properties.Settings.Default["nazwisko"] + " " + Properties.Settings.Default["imie"]);
                        command.Parameters.AddWithValue("@dane1", nazwa.Text);
                        command.Parameters.AddWithValue("@dane2", adres.Text);
                        command.Parameters.AddWithValue("@numer", nr.Text);
                        command.Parameters.AddWithValue("@numerzmaska", nr.Text + maska.Text);
                        command.Parameters.AddWithValue("@data", dateTimePicker1.Value.Date);
                        // `ExecuteReader` runs the insert, and the reader is closed at once
                        // because the connection allows only one open reader before the next
                        // statement.
                        Reader = command.ExecuteReader();
                        Reader.Close();
                        id_wydania = 0;
                        // The new header's id is read back as the highest id for this school right
                        // after the insert, on the same open connection.
                        command.CommandText = "select max(id_wydania) from wydanie where id_szkoly = " + Properties.Settings.Default["id_szkoly"];
                        Reader = command.ExecuteReader();
                        while (Reader.Read())
                        {
                            id_wydania = Reader.GetInt32(0);
                        }
                        Reader.Close();
                        connection.Close();

                        // Each row opens and closes the connection for its own insert and stock
                        // update.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            int id_prod = int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString());
                            string nazwaprod = dataGridView1.Rows[i].Cells[2].Value.ToString();
                            decimal ile = decimal.Parse(dataGridView1.Rows[i].Cells[3].Value.ToString());
                            decimal vat = decimal.Parse(dataGridView1.Rows[i].Cells[5].Value.ToString());
                            // Recovers the unrounded unit net from the unit gross. Example: 12.30
                            // / 1.23 = 10.00.
                            decimal netto = decimal.Parse(dataGridView1.Rows[i].Cells[4].Value.ToString()) / (vat / 100 + 1);
                            int lp = i + 1;

                            connection.Open();
                            // Clears the header parameters still attached to the shared command
                            // before binding `@nazwa`.
                            command.Parameters.Clear();
                            // Decimals are written into the SQL text with any comma turned into a
                            // dot, because `ToString` under a comma-decimal culture gives "2,5",
                            // which becomes "2.5".
                            command.CommandText = "insert into wydaniePozy(id_szkoly,id_wydanie,lp,nazwa,ile,netto,vat) values(" +
                                Properties.Settings.Default["id_szkoly"] + "," + id_wydania + "," + lp + ",@nazwa," + ile.ToString().Replace(',', '.') + "," + netto.ToString().Replace(',', '.') + "," + vat.ToString().Replace(',', '.') + ")";
                            command.Parameters.AddWithValue("@nazwa", nazwaprod.ToUpper());
                            Reader = command.ExecuteReader();
                            Reader.Close();

                            // Runs on the same command, so `@nazwa` is still bound but not
                            // referenced. Stock drops by the quantity, which may leave it negative
                            // if that was accepted during editing.
                            command.CommandText = "update produkty set magazyn = magazyn - " + ile.ToString().Replace(',', '.') + " where id_szkoly = " +
                                Properties.Settings.Default["id_szkoly"] + " and id_produktu = " + id_prod;
                            Reader = command.ExecuteReader();
                            Reader.Close();
                            connection.Close();
                        }
                    }
                    else
                    {
                        // Receipt branch: the same steps against `przyjecie` and `przyjeciePozy`,
                        // with stock increased instead.
                        connection.Open();
                        command.Parameters.Clear();
                        command.CommandText = "insert into przyjecie(id_szkoly,wystawia,dane1,dane2,numer,numerzmaska,data) values(" +
                            Properties.Settings.Default["id_szkoly"] + ",@wystawia,@dane1,@dane2,@numer,@numerzmaska,@data)";
                        command.Parameters.AddWithValue("@wystawia", Properties.Settings.Default["nazwisko"] + " " + Properties.Settings.Default["imie"]);
                        command.Parameters.AddWithValue("@dane1", nazwa.Text);
                        command.Parameters.AddWithValue("@dane2", adres.Text);
                        command.Parameters.AddWithValue("@numer", nr.Text);
                        command.Parameters.AddWithValue("@numerzmaska", nr.Text + maska.Text);
                        command.Parameters.AddWithValue("@data", dateTimePicker1.Value.Date);
                        Reader = command.ExecuteReader();
                        Reader.Close();
                        id_wydania = 0;
                        // The receipt header's id is kept in `id_wydania` too, so the print step
                        // below works for both modes.
                        command.CommandText = "select max(id_przyjecia) from przyjecie where id_szkoly = " + Properties.Settings.Default["id_szkoly"];
                        Reader = command.ExecuteReader();
                        while (Reader.Read())
                        {
                            id_wydania = Reader.GetInt32(0);
                        }
                        Reader.Close();
                        connection.Close();

                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            int id_prod = int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString());
                            string nazwaprod = dataGridView1.Rows[i].Cells[2].Value.ToString();
                            decimal ile = decimal.Parse(dataGridView1.Rows[i].Cells[3].Value.ToString());
                            decimal vat = decimal.Parse(dataGridView1.Rows[i].Cells[5].Value.ToString());
                            decimal netto = decimal.Parse(dataGridView1.Rows[i].Cells[4].Value.ToString()) / (vat / 100 + 1);
                            int lp = i + 1;

                            connection.Open();
                            command.Parameters.Clear();
                            command.CommandText = "insert into przyjeciePozy(id_szkoly,id_przyjecia,lp,nazwa,ile,netto,vat) values(" +
                                Properties.Settings.Default["id_szkoly"] + "," + id_wydania + "," + lp + ",@nazwa," + ile.ToString().Replace(',', '.') + "," + netto.ToString().Replace(',', '.') + "," + vat.ToString().Replace(',', '.') + ")";
                            command.Parameters.AddWithValue("@nazwa", nazwaprod.ToUpper());
                            Reader = command.ExecuteReader();
                            Reader.Close();

                            command.CommandText = "update produkty set magazyn = magazyn + " + ile.ToString().Replace(',', '.') + " where id_szkoly = " +
                                Properties.Settings.Default["id_szkoly"] + " and id_produktu = " + id_prod;
                            Reader = command.ExecuteReader();
                            Reader.Close();
                            connection.Close();
                        }
                    }
                }
                finally
                {
                    // If a statement throws, the exception still propagates after this close, so
                    // the print prompt below is not reached.
                    connection.Close();
                }


                // Either answer closes this form. Yes then opens `Wydruki` modally with the saved
                // id and `wz` set to the document type.
                DialogResult dr = MessageBox.Show("Dokument wystawiony. Wydrukować?", "UWAGA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    Close();
                    Wydruki wydruki = new Wydruki();
                    wydruki.wydanie = true;
                    wydruki.wz = wydanie;
                    wydruki.id = id_wydania;
                    wydruki.ShowDialog();
                }
                else
                {
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Uzupełni wymagane pola!", "UWAGA!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Numbering is computed here rather than in the constructor, so the caller can set
        /// `wydanie` between creating the form and showing it.
        /// </summary>
        private void WydanieMagazyn_Load(object sender, EventArgs e)
        {
            start();
        }
        
    }
}
