/*
 * Loads the current school's products into a read-only grid, ordered by name, when the form loads.
 * In wz mode the WYBIERZ button is shown, and either that button or a double-click on a data row
 * leads to wybierz. wybierz reads the id from the hidden first column into id_prod and closes the
 * form. The connection is static and shared by every instance, while each instance has its own
 * command.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Szkoła
{
    /// <summary>
    /// Lists the school's products. In wz mode it is a picker: the product that the user picks is
    /// left in id_prod and the form closes; closed without a pick, id_prod stays 0.
    /// </summary>
    public class Produkty : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Static, so all Produkty forms share one connection; Produkty_Load opens it and closes it
        /// again, and Open on a connection that is still open throws.
        /// </summary>
        public static MySqlConnection connection = new MySqlConnection(Properties.Settings.Default["polaczenie"].ToString());
        public MySqlCommand command = connection.CreateCommand();
        public MySqlDataReader Reader;
        public bool wz;
        public int id_prod = 0;

        public Produkty()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 312);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 60);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Produkt";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(560, 248);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "id";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Nazwa Produktu";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Cena netto";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "VAT %";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Magazyn";
            this.Column5.Name = "Column5";
            // 
            // button1
            // 
            this.button1.Image = global::Szkoła.Properties.Resources.ok;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(12, 266);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 40);
            this.button1.TabIndex = 1;
            this.button1.Text = "WYBIERZ";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Produkty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 384);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Produkty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Produkty";
            this.Load += new System.EventHandler(this.Produkty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void Produkty_Load(object sender, EventArgs e)
        {
            // Load reads wz only once, so the caller must set it before the form is shown; after
            // that the button stays as Load left it.
            button1.Visible = wz;
            connection.Open();
            command.CommandText = "select * from produkty where id_szkoly = @id_szkoly order by nazwa";
            // The command is a reused field, so any parameter from an earlier use is cleared
            // before @id_szkoly is added.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
            Reader = command.ExecuteReader();
            while (Reader.Read())
            {
                // Result column 1 is skipped, and ordinals 0 and 2 to 5 fill the five grid columns
                // in order. GetString and GetDecimal throw on a NULL value, which aborts the load.
                dataGridView1.Rows.Add(Reader.GetInt32(0), Reader.GetString(2), Reader.GetDecimal(3), Reader.GetDecimal(4), Reader.GetDecimal(5));
            }
            Reader.Close();
            connection.Close();
        }

        /// <summary>
        /// In wz mode the selected product's id is kept for the caller and the form closes.
        /// </summary>
        private void wybierz()
        {
            if (wz && dataGridView1.CurrentRow != null)
            {
                // Cell 0 is the hidden id column. The boxed value goes through ToString and back
                // to an int.
                id_prod = int.Parse(dataGridView1.CurrentRow.Cells[0].Value.ToString());
                Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            wybierz();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header arrives with RowIndex -1, and it must not pick
            // anything.
            if (e.RowIndex >= 0)
            {
                wybierz();
            }
        }
    }
}
