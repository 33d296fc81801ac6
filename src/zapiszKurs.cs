/*
 * Lets a user put a pupil or a candidate on a course: it lists the school's courses with their
 * timetables from MySQL, loads the chosen course's price, instalments and discounts into the
 * boxes, and writes the choice back. The caller sets the public fields id_ucznia, id_kursu, stazu,
 * kandydat and przenKandydat before the form loads, because zapiszKurs_Load reads them to fetch
 * the loyalty amount and to preselect the current course. After loading, the text of textBox18 and
 * rata1 to rata12 is the running state: the checkbox and grid handlers add and subtract amounts in
 * place, and button1_Click saves whatever the boxes then show. Every query opens and closes one
 * static connection shared by all instances of the form, so no two queries may overlap.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;



namespace Szkoła
{
    public partial class zapiszKurs : Form
    {
        /// <summary>
        /// Read once, when the class is first used, because it is a static initializer; a later
        /// change of the setting does not reach the connection below.
        /// </summary>
        public static string polaczenie = Properties.Settings.Default["polaczenie"].ToString();
        /// <summary>
        /// Static, so every open zapiszKurs form uses this one connection object. Opening it while
        /// it is already open throws, which is why each query here opens it, runs, and closes it
        /// before the next one starts.
        /// </summary>
        public static MySqlConnection connection = new MySqlConnection(polaczenie);
        /// <summary>
        /// One command per form, reused by every query; its Parameters are cleared before each new
        /// CommandText, or the previous query's values would stay attached.
        /// </summary>
        public MySqlCommand command = connection.CreateCommand();
        /// <summary>
        /// Holds whichever reader ran last; every query replaces it, and it must be closed,
        /// directly or by closing the connection, before the next ExecuteReader on the shared
        /// connection.
        /// </summary>
        public MySqlDataReader Reader;

        /// <summary>
        /// Weekday names indexed by the day number in zajecia.dzien: 0 is the empty string, 1 to 6
        /// run from Monday to Saturday. A day number outside 0 to 6 makes the lookup throw
        /// IndexOutOfRangeException.
        /// </summary>
        string[] dzien = new string[7];
        /// <summary>
        /// Descriptions indexed by rabaty.rabatod, the code that decides where a discount is
        /// applied in dataGridView2_CellClick: 0 is the one-time payment, 1 to 12 a single
        /// instalment, 13 the one-time payment or the last instalment, 14 the one-time payment or
        /// all instalments. A rabatod outside 0 to 14 throws in ladujcene.
        /// </summary>
        string[] opisrabat = new string[15];
        decimal[] raty = new decimal[12];

        /// <summary>
        /// When true, button1_Click does not open ZmianaKursu after saving, even if the pupil had a
        /// course before.
        /// </summary>
        public bool przenKandydat;
        /// <summary>
        /// The course the pupil is on when the form opens; kursy selects its row and loads its
        /// prices. 0 means no course: it matches no grid row and skips the ZmianaKursu step after
        /// saving.
        /// </summary>
        public int id_kursu = 0;
        int id_kursuN;
        /// <summary>
        /// Loyalty discount amount, set only in zapiszKurs_Load from stazu; it stays 0 for
        /// candidates or when no threshold applies. The checkBox1 and checkBox2 handlers move
        /// exactly this amount between boxes.
        /// </summary>
        decimal stazowe = 0;
        /// <summary>
        /// Seniority value passed in by the caller, compared against staz.od in zapiszKurs_Load and
        /// shown in the staz box.
        /// </summary>
        public int stazu=0;
        /// <summary>
        /// Id of the pupil, or of the candidate when kandydat is true; both save paths use it as
        /// the key of the rows they delete and insert.
        /// </summary>
        public int id_ucznia = 0;
        /// <summary>
        /// Switches the form to candidate mode: no loyalty lookup, the price and discount groups
        /// disabled, and the save writes kursyKandydaci instead of uKursy.
        /// </summary>
        public bool kandydat=false;

        /// <summary>
        /// Number of instalments of the loaded course, read from Ceny. It picks the box treated as
        /// the last instalment (ilerat 10 means rata10) and is the divisor for discount codes 13
        /// and 14; with a value outside 1 to 12 the loyalty logic touches no instalment box.
        /// </summary>
        int ilerat = 0;

        decimal calosc = 0;

        /// <summary>
        /// Fills the two lookup tables after InitializeComponent; nothing is read from the database
        /// until the Load event.
        /// </summary>
        public zapiszKurs()
        {
            InitializeComponent();

            // Index 0 stays empty on purpose: kursy tests for the empty string to recognise day 0.
            dzien[0] = ""; dzien[1] = "Poniedziałek"; dzien[2] = "Wtorek"; dzien[3] = "Środa"; dzien[4] = "Czwartek"; dzien[5] = "Piątek"; dzien[6] = "Sobota";
            // The index of each text equals the rabatod code it describes, so the table must keep
            // this order.
            opisrabat[0] = "PŁATNOŚĆ JEDNORAZOWA"; opisrabat[1] = "RATA1"; opisrabat[2] = "RATA2"; opisrabat[3] = "RATA3"; opisrabat[4] = "RATA4"; opisrabat[5] = "RATA5"; opisrabat[6] = "RATA6";
            opisrabat[7] = "RATA7"; opisrabat[8] = "RATA8"; opisrabat[9] = "RATA9"; opisrabat[10] = "RATA10"; opisrabat[11] = "RATA11"; opisrabat[12] = "RATA12"; opisrabat[13] = "PŁATNOŚĆ JEDN. / OSTATNIA RATA";
            opisrabat[14] = "PŁATNOŚĆ JEDN. / WSZYSTKIE RATY";
        }

        /// <summary>
        /// Rebuilds dataGridView1 with one row per course, joining each course with its teacher,
        /// its timetable entries and its intensity name, then selects the pupil's current course
        /// and loads its prices. The query returns one row per timetable entry, so the loop folds
        /// consecutive rows of the same id into one grid row whose last column lists every entry.
        /// </summary>
        public void kursy() 
        {
            // 0 serves as the marker for no course read yet, so a course whose id is 0 is never
            // added.
            int id = 0;
            string nazwa = "";
            string intensywnosc = "";
            string zajecia = "";
            string prow = "";
            int rocznik = 0;
            // True while the current course is being skipped: it is set from the day number of the
            // first row read for each course, and a day of 0 hides that course entirely, timetable
            // and all.
            bool dz = false;

            // Cleared first so that a second call does not append duplicates.
            dataGridView1.Rows.Clear();
            connection.Open();
            try
            {
                // The inner joins drop any course that has no timetable entry, no matching teacher
                // or no intensity row in the same school; such courses never appear in the grid.
                command.CommandText = "SELECT   `kursy`.`id_kursu`,     `kursy`.`nazwa`,   `intens`.`Nazwa`,   `kursy`.`rocznik`,   `nauczyciele`.`imie`,   `nauczyciele`.`nazwisko`,   `zajecia`.`dataod`,   `zajecia`.`datado`,   `zajecia`.`dzien`,   `zajecia`.`sala` FROM   `kursy`   INNER JOIN `nauczyciele` ON (`kursy`.`id_szkoly` = `nauczyciele`.`id_szkoly`)   AND (`kursy`.`id_nauczyciela` = `nauczyciele`.`id_nauczyciela`)   INNER JOIN `zajecia` ON (`nauczyciele`.`id_szkoly` = `zajecia`.`id_szkoly`)   AND (`zajecia`.`id_kursu` = `kursy`.`id_kursu`)   INNER JOIN `intens` ON (`zajecia`.`id_szkoly` = `intens`.`id_szkoly`)   AND (`intens`.`id_intens` = `kursy`.`id_intens`) where kursy.id_szkoly = @id_szkoly order by kursy.nazwa, kursy.id_kursu ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                Reader = command.ExecuteReader();

                // Rows are grouped by course id, so all rows of one course must arrive one after
                // another, which the order by id within the name ensures; the values of a course
                // are flushed only when the id changes, and the last course after the loop ends.
                while (Reader.Read())
                {
                    // A change of id marks the first row of a new course.
                    if (id != Reader.GetInt32(0))
                    {
                        if (id != 0) // żeby pominąć pustą nazwę
                        {
                            // The previous course is flushed only if it was not being skipped.
                            if (dz) { } else
                            {
                                dataGridView1.Rows.Add(id, nazwa, intensywnosc, rocznik, prow, zajecia);
                                if (dzien[Reader.GetInt32(8)] == "")
                                {
                                    dz = true;
                                }
                                else
                                {
                                    dz = false;
                                }
                            }
                        }                 
                        // From here on, nazwa, intensywnosc, rocznik, prow and zajecia belong to the new
                        // course; zajecia is reset so the timetable of the previous course does not
                        // carry over.
                        id = Reader.GetInt32(0);
                        zajecia = "";
                        // dz is decided by the new course's first row only and keeps that value
                        // for all its later rows.
                        if (dzien[Reader.GetInt32(8)] == "")
                        {
                            dz = true;
                        }
                        else
                        {
                            dz = false;
                        }
                    }

                    // Rows of a skipped course change nothing, so its name and timetable never
                    // reach the grid.
                    if (dz)
                    {
                    }
                    else
                    {
                        // Each timetable entry becomes one line: the weekday name, then start and
                        // end times in the current culture's short time format, for example "Środa
                        // 16:00-17:30". Column6 wraps its text and rows auto-size, so the lines
                        // stack inside one cell.
                        zajecia = zajecia + dzien[Reader.GetInt32(8)] + " " + Reader.GetDateTime(6).ToShortTimeString() + "-" + Reader.GetDateTime(7).ToShortTimeString() + Environment.NewLine;

                        // Taken again on every row of the course; the joins give the same course
                        // and teacher values each time, so overwriting is harmless.
                        nazwa = Reader.GetString(1);
                        intensywnosc = Reader.GetString(2);
                        rocznik = Reader.GetInt32(3);
                        // Teacher shown as surname then first name, from columns 5 and 4.
                        prow = Reader.GetString(5) + " " + Reader.GetString(4);
                    }
                }
            }
            finally
            {
                // The shared connection can hold only one open reader, so it is closed, and the
                // reader with it, before any other query runs, also when a read throws.
                connection.Close();
            }
            // The loop stops before flushing the last course, so it is added here unless it was
            // marked dz or no course was read at all.
            if (dz || id == 0) { } else
            {
                dataGridView1.Rows.Add(id, nazwa, intensywnosc, rocznik, prow, zajecia);
            }

            // Preselects the pupil's current course by comparing ids as strings. Setting Selected
            // only highlights the row; it does not move CurrentRow, which button1_Click reads.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[0].Value.ToString() == id_kursu.ToString())
                {
                    dataGridView1.Rows[i].Selected = true;
                    // Loads the prices of the preselected course at once, so the boxes match it
                    // without a click.
                    ladujcene(i);
                }
            }
        }

        /// <summary>
        /// Fills the discount grid and the price fields for the course in row r of dataGridView1,
        /// then takes the loyalty discount off, while checkBox2 ("Odlicz staż") is checked, in the
        /// payment mode that checkBox1 shows.
        /// </summary>
        public void ladujcene(int r)
        {
            // The discount grid is refilled from scratch, so every tick from the previous course
            // is dropped; the boxes are overwritten below, which discards the amounts those ticks
            // had moved.
            dataGridView2.Rows.Clear();
            connection.Open();
            // Discounts belong to one course of one school; each row's rabatod decides where its
            // amount goes when ticked.
            command.CommandText = "select id_rabat,nazwa,wartosc,rabatod from rabaty where id_szkoly = @id_szkoly and id_kursu = @id_kursu";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
            // The course id comes from the hidden first cell of row r, so r must be a valid row
            // index of dataGridView1.
            command.Parameters.AddWithValue("@id_kursu", dataGridView1.Rows[r].Cells[0].Value.ToString());
            Reader = command.ExecuteReader();

            while (Reader.Read())
            {
                // Cells follow Column7 to Column12: hidden id, name, amount, description from
                // opisrabat, the DODAJ tick starting at false, and the raw rabatod in hidden
                // Cells[5] that dataGridView2_CellClick branches on.
                dataGridView2.Rows.Add(Reader.GetInt32(0), Reader.GetString(1), Reader.GetDecimal(2), opisrabat[Reader.GetInt32(3)], false, Reader.GetInt32(3));
            }
            Reader.Close();
            connection.Close();

            connection.Open();
            // Read with select *, so the code depends on the column order of Ceny: column 3 is the
            // one-time price, column 4 the number of instalments, columns 5 to 16 instalments 1 to
            // 12. Adding or moving a column shifts every value below.
            command.CommandText = "select * from Ceny where id_szkoly = @id_szkoly and id_kursu = @id_kursu";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
            command.Parameters.AddWithValue("@id_kursu", dataGridView1.Rows[r].Cells[0].Value.ToString());
            Reader = command.ExecuteReader();

            // If several price rows match, the last one read wins; if none matches, the boxes and
            // ilerat keep what the previously loaded course left in them.
            while (Reader.Read())
            {
                textBox18.Text = Reader.GetDecimal(3).ToString();
                calosc = Reader.GetDecimal(3);

                rata1.Text = Reader.GetDecimal(5).ToString();
                raty[0] = Reader.GetDecimal(5);
                rata2.Text = Reader.GetDecimal(6).ToString();
                raty[1] = Reader.GetDecimal(6);
                rata3.Text = Reader.GetDecimal(7).ToString();
                raty[2] = Reader.GetDecimal(7);
                rata4.Text = Reader.GetDecimal(8).ToString();
                raty[3] = Reader.GetDecimal(8);
                rata5.Text = Reader.GetDecimal(9).ToString();
                raty[4] = Reader.GetDecimal(9);
                rata6.Text = Reader.GetDecimal(10).ToString();
                raty[5] = Reader.GetDecimal(10);
                rata7.Text = Reader.GetDecimal(11).ToString();
                raty[6] = Reader.GetDecimal(11);
                rata8.Text = Reader.GetDecimal(12).ToString();
                raty[7] = Reader.GetDecimal(12);
                rata9.Text = Reader.GetDecimal(13).ToString();
                raty[8] = Reader.GetDecimal(13);
                rata10.Text = Reader.GetDecimal(14).ToString();
                raty[9] = Reader.GetDecimal(14);
                rata11.Text = Reader.GetDecimal(15).ToString();
                raty[10] = Reader.GetDecimal(15);
                rata12.Text = Reader.GetDecimal(16).ToString();
                raty[11] = Reader.GetDecimal(16);

                // Set together with the prices, so ilerat refers to the same course as the boxes
                // whenever a price row was found.
                ilerat = Reader.GetInt32(4);
            }

            Reader.Close();
            connection.Close();

            // Example: price 1200 and a loyalty discount of 50 show 1150, or with instalments the
            // last instalment is 50 lower. This runs on every course click on freshly read prices.
            if (checkBox2.Checked)
            {
                checkBox2_CheckedChanged(checkBox2, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs before the form is shown: for a pupil it looks up the loyalty amount, for a
        /// candidate it disables the price controls, and in both cases it then fills the course
        /// list. stazowe must be set before kursy runs, because kursy loads prices and subtracts
        /// stazowe through checkBox2_CheckedChanged.
        /// </summary>
        private void zapiszKurs_Load(object sender, EventArgs e)
        {


            if (kandydat == false)
            {
                connection.Open();
                // Picks the amount of the highest threshold not above stazu. Example: thresholds
                // od 0, 2 and 5 with amounts 0, 50 and 100 and stazu 3 give max(od) = 2, so kwota
                // 50. If every threshold is above stazu, the subquery yields NULL, no row matches
                // and stazowe stays 0.
                command.CommandText = "select kwota from staz where id_szkoly = @id_szkoly and od = (select max(od) from staz where id_szkoly = @id_szkoly and od <= @stazu)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                command.Parameters.AddWithValue("@stazu", stazu);
                Reader = command.ExecuteReader();

                // If several rows share the chosen threshold, the last one read is kept.
                while (Reader.Read())
                {
                    stazowe = Reader.GetDecimal(0);
                }

                Reader.Close();
                connection.Close();
                stazz.Text = "Rabat za staż wynosi = " + stazowe  ;
                // The staz box is disabled, so seniority is only displayed; button1_Click does not
                // save it.
                staz.Text = stazu.ToString();
            }
            else
            {
                // Candidates get no discounts or price choice, since the candidate path of
                // button1_Click stores only the course. stazowe stays 0, so the loyalty step in
                // ladujcene leaves the numbers as they are.
                groupBox2.Enabled = false;
                groupBox3.Enabled = false;
            }

            kursy();
        }

        /// <summary>
        /// Switches between one-time payment (checkBox1 clear, only textBox18 editable) and
        /// instalments (checkBox1 checked, only rata1 to rata12 editable). While checkBox2 is
        /// checked it also moves the loyalty discount to the active mode. Example: price 1200,
        /// stazowe 50, ten instalments of 130: before checking, textBox18 is 1150 and rata10 130;
        /// after checking, textBox18 is 1200 and rata10 80; clearing reverses both. Amounts from
        /// ticked rows of dataGridView2 stay where they were applied.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                textBox18.Enabled = false;
                rata1.Enabled = true; rata2.Enabled = true; rata3.Enabled = true; rata4.Enabled = true; rata5.Enabled = true; rata6.Enabled = true;
                rata7.Enabled = true; rata8.Enabled = true; rata9.Enabled = true; rata10.Enabled = true; rata11.Enabled = true; rata12.Enabled = true;

                // The one-time price gets the discount back and the last instalment loses it, so
                // the discount is counted once.
                if (checkBox2.Checked)
                {
                    // decimal.Parse uses the current culture, the same one ToString wrote with, so
                    // values round-trip; text typed into a box that is not a number makes it throw
                    // FormatException.
                    textBox18.Text = (decimal.Parse(textBox18.Text) + stazowe).ToString();
                    // Only the box numbered ilerat changes; with ilerat outside 1 to 12 only
                    // textBox18 changes.
                    if (ilerat == 1)
                    {
                        rata1.Text = (decimal.Parse(rata1.Text) - stazowe).ToString();
                    }
                    if (ilerat == 2)
                    {
                        rata2.Text = (decimal.Parse(rata2.Text) - stazowe).ToString();
                    }
                    if (ilerat == 3)
                    {
                        rata3.Text = (decimal.Parse(rata3.Text) - stazowe).ToString();
                    }
                    if (ilerat == 4)
                    {
                        rata4.Text = (decimal.Parse(rata4.Text) - stazowe).ToString();
                    }
                    if (ilerat == 5)
                    {
                        rata5.Text = (decimal.Parse(rata5.Text) - stazowe).ToString();
                    }
                    if (ilerat == 6)
                    {
                        rata6.Text = (decimal.Parse(rata6.Text) - stazowe).ToString();
                    }
                    if (ilerat == 7)
                    {
                        rata7.Text = (decimal.Parse(rata7.Text) - stazowe).ToString();
                    }
                    if (ilerat == 8)
                    {
                        rata8.Text = (decimal.Parse(rata8.Text) - stazowe).ToString();
                    }
                    if (ilerat == 9)
                    {
                        rata9.Text = (decimal.Parse(rata9.Text) - stazowe).ToString();
                    }
                    if (ilerat == 10)
                    {
                        rata10.Text = (decimal.Parse(rata10.Text) - stazowe).ToString();
                    }
                    if (ilerat == 11)
                    {
                        rata11.Text = (decimal.Parse(rata11.Text) - stazowe).ToString();
                    }
                    if (ilerat == 12)
                    {
                        rata12.Text = (decimal.Parse(rata12.Text) - stazowe).ToString();
                    }

                }
            }
            else
            {
                // Back to one-time payment: the mirror of the branch above.
                textBox18.Enabled = true;
                rata1.Enabled = false; rata2.Enabled = false; rata3.Enabled = false; rata4.Enabled = false; rata5.Enabled = false; rata6.Enabled = false;
                rata7.Enabled = false; rata8.Enabled = false; rata9.Enabled = false; rata10.Enabled = false; rata11.Enabled = false; rata12.Enabled = false;
                // Takes the discount off textBox18 again and returns it to the last instalment,
                // undoing the earlier move as long as stazowe and ilerat are the same as then.
                if (checkBox2.Checked)
                {
                    textBox18.Text = (decimal.Parse(textBox18.Text) - stazowe).ToString();
                    if (ilerat == 1)
                    {
                        rata1.Text = (decimal.Parse(rata1.Text) + stazowe).ToString();
                    }
                    if (ilerat == 2)
                    {
                        rata2.Text = (decimal.Parse(rata2.Text) + stazowe).ToString();
                    }
                    if (ilerat == 3)
                    {
                        rata3.Text = (decimal.Parse(rata3.Text) + stazowe).ToString();
                    }
                    if (ilerat == 4)
                    {
                        rata4.Text = (decimal.Parse(rata4.Text) + stazowe).ToString();
                    }
                    if (ilerat == 5)
                    {
                        rata5.Text = (decimal.Parse(rata5.Text) + stazowe).ToString();
                    }
                    if (ilerat == 6)
                    {
                        rata6.Text = (decimal.Parse(rata6.Text) + stazowe).ToString();
                    }
                    if (ilerat == 7)
                    {
                        rata7.Text = (decimal.Parse(rata7.Text) + stazowe).ToString();
                    }
                    if (ilerat == 8)
                    {
                        rata8.Text = (decimal.Parse(rata8.Text) + stazowe).ToString();
                    }
                    if (ilerat == 9)
                    {
                        rata9.Text = (decimal.Parse(rata9.Text) + stazowe).ToString();
                    }
                    if (ilerat == 10)
                    {
                        rata10.Text = (decimal.Parse(rata10.Text) + stazowe).ToString();
                    }
                    if (ilerat == 11)
                    {
                        rata11.Text = (decimal.Parse(rata11.Text) + stazowe).ToString();
                    }
                    if (ilerat == 12)
                    {
                        rata12.Text = (decimal.Parse(rata12.Text) + stazowe).ToString();
                    }

                }

            }
        }

        /// <summary>
        /// Empty handler attached to CellDoubleClick; choosing a course is handled by
        /// dataGridView1_CellClick.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        /// <summary>
        /// Loads the prices and discounts of the clicked course, discarding any ticks and manual
        /// edits in the boxes.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           // RowIndex is -1 for a click on the column header, which has no course to load.
           if (e.RowIndex >= 0)
           {
               ladujcene(e.RowIndex);
           }
        }

        /// <summary>
        /// Saves the choice after a Yes in the confirmation box. Candidates get a new
        /// kursyKandydaci row; pupils get their uKursy row replaced with the amounts in the boxes.
        /// Both paths take the course id from CurrentRow, the row of the current cell, which a
        /// click or keyboard navigation moves.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Any answer but Yes leaves the form and the database unchanged.
            DialogResult result = MessageBox.Show("Czy zapisać dziecko na kurs?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Three separate statements, each opening and closing the connection, with no
                // transaction: if the insert fails after the delete, the candidate is left with no
                // course row.
                if (kandydat)
                {
                    connection.Open();
                    command.CommandText = "delete from kursyKandydaci where id_szkoly = @id_szkoly and id_kandydata = @id_kandydata";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                    command.Parameters.AddWithValue("@id_kandydata", id_ucznia);
                    Reader = command.ExecuteReader();
                    Reader.Close();
                    connection.Close();

                    connection.Open();
                    command.CommandText = "insert into kursyKandydaci(id_szkoly,id_kandydata,id_kursu) values(@id_szkoly,@id_kandydata,@id_kursu)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                    command.Parameters.AddWithValue("@id_kandydata", id_ucznia);
                    // The course id comes from the current row of dataGridView1, not from
                    // id_kursu.
                    command.Parameters.AddWithValue("@id_kursu", dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[0].Value.ToString());
                    Reader = command.ExecuteReader();
                    Reader.Close();
                    connection.Close();

                    connection.Open();
                    // Marks the candidate as having a course.
                    command.CommandText = "update kandydaci set kurs = 1 where id_kandydata = @id_kandydata and id_szkoly = @id_szkoly";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_kandydata", id_ucznia);
                    command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                    Reader = command.ExecuteReader();
                    Reader.Close();
                    connection.Close();

                    MessageBox.Show("Zapisano kandydata na kurs", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Closes the form; the pupil branch below is not reached.
                    Close();
                }
                else {


                    // Only one payment mode is stored: in instalment mode the one-time price is
                    // saved as 0, otherwise all twelve instalments are. The boxes are zeroed
                    // before the database work, so they stay zeroed on screen even if the save
                    // throws.
                    if (checkBox1.Checked)
                    {
                        textBox18.Text = "0";
                    }
                    else
                    {
                        rata1.Text = "0"; rata2.Text = "0"; rata3.Text = "0"; rata4.Text = "0"; rata5.Text = "0"; rata6.Text = "0";
                        rata7.Text = "0"; rata8.Text = "0"; rata9.Text = "0"; rata10.Text = "0"; rata11.Text = "0"; rata12.Text = "0";
                    }
                    // Opened outside the try; if Open throws, no transaction exists and nothing
                    // has changed.
                    connection.Open();
                    // The delete and the insert run in one transaction: if the insert is refused,
                    // closing the connection uncommitted rolls the delete back, so the pupil keeps
                    // the previous enrolment.
                    MySqlTransaction transakcja = connection.BeginTransaction();
                    try
                    {
                        // Removes every enrolment of the pupil in this school, so after the insert
                        // the pupil has one uKursy row.
                        command.CommandText = "delete from uKursy where id_szkoly = @id_szkoly and id_ucznia = @id_ucznia";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                        command.Parameters.AddWithValue("@id_ucznia", id_ucznia);
                        Reader = command.ExecuteReader();
                        Reader.Close();

                        command.CommandText = "insert into uKursy(platnoscjedn,rata1,rata2,rata3,rata4,rata5,rata6,rata7,rata8,rata9,rata10,rata11,rata12,id_szkoly,id_ucznia,id_kursu) values(" +
                "@platnoscjedn,@rata1,@rata2,@rata3,@rata4,@rata5,@rata6,@rata7,@rata8,@rata9,@rata10,@rata11,@rata12,@id_szkoly,@id_ucznia,@id_kursu)";
                        command.Parameters.Clear();
                        // The boxes show amounts in the current culture, for example "1150,50" in
                        // Polish settings; swapping the comma for a dot gives a decimal string the
                        // database parses. A grouping separator or a wrong value in a box makes the
                        // database refuse the insert.
                        command.Parameters.AddWithValue("@platnoscjedn", textBox18.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata1", rata1.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata2", rata2.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata3", rata3.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata4", rata4.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata5", rata5.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata6", rata6.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata7", rata7.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata8", rata8.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata9", rata9.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata10", rata10.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata11", rata11.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@rata12", rata12.Text.Replace(',', '.'));
                        command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                        command.Parameters.AddWithValue("@id_ucznia", id_ucznia);
                        // The new course comes from CurrentRow, while id_kursu still holds the
                        // course the form opened with; both are handed to ZmianaKursu below.
                        command.Parameters.AddWithValue("@id_kursu", dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[0].Value.ToString());
                        Reader = command.ExecuteReader();
                        Reader.Close();
                        // Commit runs only if both statements succeeded; an exception skips it and
                        // the finally closes the connection.
                        transakcja.Commit();
                    }
                    finally
                    {
                        connection.Close();
                    }

                    // Runs only when the pupil already had a course (id_kursu not 0) and
                    // przenKandydat is false.
                    if (id_kursu != 0 && przenKandydat==false)
                    {
                      // id_kursuB gets the course from before, id_kursuJ the one just saved,
                      // id_dziecka the pupil.
                      ZmianaKursu zb = new ZmianaKursu();
                        zb.id_kursuB = id_kursu;
                        zb.id_dziecka = id_ucznia;
                        zb.id_kursuJ = int.Parse(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[0].Value.ToString());
                        // ShowDialog blocks until ZmianaKursu is closed, and only then is this
                        // form closed.
                        zb.ShowDialog();
                        Close();
                    }
                    // Reached on both paths, so when ZmianaKursu was shown this message appears
                    // after the form's Close call.
                    MessageBox.Show("Zapisano ucznia na kurs", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Ticks or unticks one discount and moves its amount: ticking subtracts it from a box,
        /// unticking adds the same amount back. The target depends on the rabatod code in Cells[5]
        /// and, for codes 13 and 14, on checkBox1 at the moment of the click, so an amount ticked
        /// in one mode and unticked in the other returns to a different box than it left.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row.
            if (e.RowIndex < 0) { } else
            {
                // Cells[4] holds a bool; its text "True" or "False" is converted back to bool. The
                // grid is read-only, so only this handler flips the tick.
                if ((bool)Convert.ChangeType(dataGridView2.Rows[e.RowIndex].Cells[4].Value.ToString(), typeof(Boolean)) == true)
                {
                    // The tick is flipped first; if a parse below throws, the tick has changed but
                    // the boxes have not.
                    dataGridView2.Rows[e.RowIndex].Cells[4].Value = false;

                    //rabaty na raty
                    if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 1)
                        {
                            // Codes 1 to 12 always change their own instalment box, in either
                            // payment mode.
                            rata1.Text = (decimal.Parse(rata1.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 2)
                        {
                            rata2.Text = (decimal.Parse(rata2.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 3)
                        {
                            rata3.Text = (decimal.Parse(rata3.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 4)
                        {
                            rata4.Text = (decimal.Parse(rata4.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 5)
                        {
                            rata5.Text = (decimal.Parse(rata5.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 6)
                        {
                            rata6.Text = (decimal.Parse(rata6.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 7)
                        {
                            rata7.Text = (decimal.Parse(rata7.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 8)
                        {
                            rata8.Text = (decimal.Parse(rata8.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 9)
                        {
                            rata9.Text = (decimal.Parse(rata9.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 10)
                        {
                            rata10.Text = (decimal.Parse(rata10.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 11)
                        {
                            rata11.Text = (decimal.Parse(rata11.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 12)
                        {
                            rata12.Text = (decimal.Parse(rata12.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }

                        // Code 13 in instalment mode adds the amount divided by ilerat to the last
                        // instalment only; in one-time mode the whole amount goes back to
                        // textBox18.
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 13)
                        {
                        if (checkBox1.Checked)
                        {

                            decimal ile = decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString());
                            // Decimal division, which throws DivideByZeroException when ilerat is
                            // 0. Example: 120 over ilerat 4 gives 30; 100 over ilerat 3 gives
                            // 33.333333333333333333333333333, which then appears in full in the
                            // box.
                            ile = ile / ilerat;
                            if (1 == ilerat)
                            {
                                rata1.Text = (decimal.Parse(rata1.Text) + ile).ToString();
                            }
                            if (2 == ilerat)
                            {
                                rata2.Text = (decimal.Parse(rata2.Text) + ile).ToString();
                            }
                            if (3 == ilerat)
                            {
                                rata3.Text = (decimal.Parse(rata3.Text) + ile).ToString();
                            }
                            if (4 == ilerat)
                            {
                                rata4.Text = (decimal.Parse(rata4.Text) + ile).ToString();
                            }
                            if (5 == ilerat)
                            {
                                rata5.Text = (decimal.Parse(rata5.Text) + ile).ToString();
                            }
                            if (6 == ilerat)
                            {
                                rata6.Text = (decimal.Parse(rata6.Text) + ile).ToString();
                            }
                            if (7 == ilerat)
                            {
                                rata7.Text = (decimal.Parse(rata7.Text) + ile).ToString();
                            }
                            if (8 == ilerat)
                            {
                                rata8.Text = (decimal.Parse(rata8.Text) + ile).ToString();
                            }
                            if (9 == ilerat)
                            {
                                rata9.Text = (decimal.Parse(rata9.Text) + ile).ToString();
                            }
                            if (10 == ilerat)
                            {
                                rata10.Text = (decimal.Parse(rata10.Text) + ile).ToString();
                            }
                            if (11 == ilerat)
                            {
                                rata11.Text = (decimal.Parse(rata11.Text) + ile).ToString();
                            }
                            if (12 == ilerat)
                            {
                                rata12.Text = (decimal.Parse(rata12.Text) + ile).ToString();
                            }

                        }
                        else
                            {
                                textBox18.Text = (decimal.Parse(textBox18.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                            }
                        }

                        // Code 14 in instalment mode spreads the amount over the first ilerat
                        // instalments. Example: 120 with ilerat 4 adds 30 to each of rata1 to
                        // rata4, 120 in total; in one-time mode the whole amount goes to
                        // textBox18.
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 14)
                        {
                            if (checkBox1.Checked)
                            {
                                decimal ile = decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString());
                                ile = ile / ilerat;

                                // Each test uses <=, so every box up to ilerat changes, unlike the
                                // == tests of code 13.
                                if (1 <= ilerat)
                                {
                                    rata1.Text = (decimal.Parse(rata1.Text) + ile).ToString();
                                }
                                if (2 <= ilerat)
                                {
                                    rata2.Text = (decimal.Parse(rata2.Text) + ile).ToString();
                                }
                                if (3 <= ilerat)
                                {
                                    rata3.Text = (decimal.Parse(rata3.Text) + ile).ToString();
                                }
                                if (4 <= ilerat)
                                {
                                    rata4.Text = (decimal.Parse(rata4.Text) + ile).ToString();
                                }
                                if (5 <= ilerat)
                                {
                                    rata5.Text = (decimal.Parse(rata5.Text) + ile).ToString();
                                }
                                if (6 <= ilerat)
                                {
                                    rata6.Text = (decimal.Parse(rata6.Text) + ile).ToString();
                                }
                                if (7 <= ilerat)
                                {
                                    rata7.Text = (decimal.Parse(rata7.Text) + ile).ToString();
                                }
                                if (8 <= ilerat)
                                {
                                    rata8.Text = (decimal.Parse(rata8.Text) + ile).ToString();
                                }
                                if (9 <= ilerat)
                                {
                                    rata9.Text = (decimal.Parse(rata9.Text) + ile).ToString();
                                }
                                if (10 <= ilerat)
                                {
                                    rata10.Text = (decimal.Parse(rata10.Text) + ile).ToString();
                                }
                                if (11 <= ilerat)
                                {
                                    rata11.Text = (decimal.Parse(rata11.Text) + ile).ToString();
                                }
                                if (12 <= ilerat)
                                {
                                    rata12.Text = (decimal.Parse(rata12.Text) + ile).ToString();
                                }

                            }
                            else
                            {
                                textBox18.Text = (decimal.Parse(textBox18.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                            }
                        }

                        // Code 0 always goes to textBox18, even in instalment mode.
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 0)
                        {
                            textBox18.Text = (decimal.Parse(textBox18.Text) + decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }



                    }

                    else
                    {
                        // Ticking: the same cases as above, with subtraction.
                        dataGridView2.Rows[e.RowIndex].Cells[4].Value = true;

                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 1)
                        {
                            rata1.Text = (decimal.Parse(rata1.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 2)
                        {
                            rata2.Text = (decimal.Parse(rata2.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 3)
                        {
                            rata3.Text = (decimal.Parse(rata3.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 4)
                        {
                            rata4.Text = (decimal.Parse(rata4.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 5)
                        {
                            rata5.Text = (decimal.Parse(rata5.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 6)
                        {
                            rata6.Text = (decimal.Parse(rata6.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 7)
                        {
                            rata7.Text = (decimal.Parse(rata7.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 8)
                        {
                            rata8.Text = (decimal.Parse(rata8.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 9)
                        {
                            rata9.Text = (decimal.Parse(rata9.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 10)
                        {
                            rata10.Text = (decimal.Parse(rata10.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 11)
                        {
                            rata11.Text = (decimal.Parse(rata11.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 12)
                        {
                            rata12.Text = (decimal.Parse(rata12.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }

                        // Code 13, ticked: in instalment mode the last instalment drops by amount
                        // / ilerat, so 120 over 4 instalments lowers rata4 by 30; in one-time mode
                        // textBox18 drops by the full amount.
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 13)
                        {
                        if (checkBox1.Checked)
                        {

                            decimal ile = decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString());
                            ile = ile / ilerat;
                            if (1 == ilerat)
                            {
                                rata1.Text = (decimal.Parse(rata1.Text) - ile).ToString();
                            }
                            if (2 == ilerat)
                            {
                                rata2.Text = (decimal.Parse(rata2.Text) - ile).ToString();
                            }
                            if (3 == ilerat)
                            {
                                rata3.Text = (decimal.Parse(rata3.Text) - ile).ToString();
                            }
                            if (4 == ilerat)
                            {
                                rata4.Text = (decimal.Parse(rata4.Text) - ile).ToString();
                            }
                            if (5 == ilerat)
                            {
                                rata5.Text = (decimal.Parse(rata5.Text) - ile).ToString();
                            }
                            if (6 == ilerat)
                            {
                                rata6.Text = (decimal.Parse(rata6.Text) - ile).ToString();
                            }
                            if (7 == ilerat)
                            {
                                rata7.Text = (decimal.Parse(rata7.Text) - ile).ToString();
                            }
                            if (8 == ilerat)
                            {
                                rata8.Text = (decimal.Parse(rata8.Text) - ile).ToString();
                            }
                            if (9 == ilerat)
                            {
                                rata9.Text = (decimal.Parse(rata9.Text) - ile).ToString();
                            }
                            if (10 == ilerat)
                            {
                                rata10.Text = (decimal.Parse(rata10.Text) - ile).ToString();
                            }
                            if (11 == ilerat)
                            {
                                rata11.Text = (decimal.Parse(rata11.Text) - ile).ToString();
                            }
                            if (12 == ilerat)
                            {
                                rata12.Text = (decimal.Parse(rata12.Text) - ile).ToString();
                            }

                        }
                        else
                            {
                                textBox18.Text = (decimal.Parse(textBox18.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                            }
                        }

                        // Code 0 is tested before code 14 here, the reverse of the untick branch;
                        // the codes exclude each other, so the order has no effect.
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 0)
                        {
                            textBox18.Text = (decimal.Parse(textBox18.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                        }

                        // Code 14, ticked: each of rata1 to rata[ilerat] drops by amount / ilerat;
                        // with ilerat 0 the division throws before any box changes.
                        if (Int32.Parse(dataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString()) == 14)
                        {
                            if (checkBox1.Checked)
                            {
                                decimal ile = decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString());
                                ile = ile / ilerat;
                               
                                if (1 <= ilerat)
                                {
                                    rata1.Text = (decimal.Parse(rata1.Text) - ile).ToString();
                                }
                                if (2 <= ilerat)
                                {
                                    rata2.Text = (decimal.Parse(rata2.Text) - ile).ToString();
                                }
                                if (3 <= ilerat)
                                {
                                    rata3.Text = (decimal.Parse(rata3.Text) - ile).ToString();
                                }
                                if (4 <= ilerat)
                                {
                                    rata4.Text = (decimal.Parse(rata4.Text) - ile).ToString();
                                }
                                if (5 <= ilerat)
                                {
                                    rata5.Text = (decimal.Parse(rata5.Text) - ile).ToString();
                                }
                                if (6 <= ilerat)
                                {
                                    rata6.Text = (decimal.Parse(rata6.Text) - ile).ToString();
                                }
                                if (7 <= ilerat)
                                {
                                    rata7.Text = (decimal.Parse(rata7.Text) - ile).ToString();
                                }
                                if (8 <= ilerat)
                                {
                                    rata8.Text = (decimal.Parse(rata8.Text) - ile).ToString();
                                }
                                if (9 <= ilerat)
                                {
                                    rata9.Text = (decimal.Parse(rata9.Text) - ile).ToString();
                                }
                                if (10 <= ilerat)
                                {
                                    rata10.Text = (decimal.Parse(rata10.Text) - ile).ToString();
                                }
                                if (11 <= ilerat)
                                {
                                    rata11.Text = (decimal.Parse(rata11.Text) - ile).ToString();
                                }
                                if (12 <= ilerat)
                                {
                                    rata12.Text = (decimal.Parse(rata12.Text) - ile).ToString();
                                }

                            }
                            else
                            {
                                textBox18.Text = (decimal.Parse(textBox18.Text) - decimal.Parse(dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString())).ToString();
                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Closes without saving; this form writes to the database only in button1_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Empty handler attached to rata1's TextChanged event.
        /// </summary>
        private void rata1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies or removes the loyalty discount in the active payment mode: checked subtracts
        /// stazowe, cleared adds it back, on textBox18 in one-time mode or on rata[ilerat] in
        /// instalment mode. ladujcene also calls it directly after loading fresh prices. checkBox2
        /// starts checked, and the designer sets that before attaching this handler, so the initial
        /// state does not trigger it. Example: one-time price 1200 and stazowe 50 show 1150 while
        /// checked and 1200 after clearing.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == false)
            {
                // Cleared: the discount goes back onto the amount it was taken from.
                if (checkBox1.Checked == false)
                {

                    textBox18.Text = (decimal.Parse(textBox18.Text) + stazowe).ToString();
                }
                else
                {
                    // ilerat picks the last instalment; outside 1 to 12 nothing changes in
                    // instalment mode.
                    if (ilerat == 1)
                    {
                        rata1.Text = (decimal.Parse(rata1.Text) + stazowe).ToString();
                    }
                    if (ilerat == 2)
                    {
                        rata2.Text = (decimal.Parse(rata2.Text) + stazowe).ToString();
                    }
                    if (ilerat == 3)
                    {
                        rata3.Text = (decimal.Parse(rata3.Text) + stazowe).ToString();
                    }
                    if (ilerat == 4)
                    {
                        rata4.Text = (decimal.Parse(rata4.Text) + stazowe).ToString();
                    }
                    if (ilerat == 5)
                    {
                        rata5.Text = (decimal.Parse(rata5.Text) + stazowe).ToString();
                    }
                    if (ilerat == 6)
                    {
                        rata6.Text = (decimal.Parse(rata6.Text) + stazowe).ToString();
                    }
                    if (ilerat == 7)
                    {
                        rata7.Text = (decimal.Parse(rata7.Text) + stazowe).ToString();
                    }
                    if (ilerat == 8)
                    {
                        rata8.Text = (decimal.Parse(rata8.Text) + stazowe).ToString();
                    }
                    if (ilerat == 9)
                    {
                        rata9.Text = (decimal.Parse(rata9.Text) + stazowe).ToString();
                    }
                    if (ilerat == 10)
                    {
                        rata10.Text = (decimal.Parse(rata10.Text) + stazowe).ToString();
                    }
                    if (ilerat == 11)
                    {
                        rata11.Text = (decimal.Parse(rata11.Text) + stazowe).ToString();
                    }
                    if (ilerat == 12)
                    {
                        rata12.Text = (decimal.Parse(rata12.Text) + stazowe).ToString();
                    }

                }
            }
            else
            {
                // Checked: the discount is taken off the active payment amount.
                if (checkBox1.Checked == false)
                {

                    textBox18.Text = (decimal.Parse(textBox18.Text) - stazowe).ToString();
                }
                else
                {
                    // Same choice of box as above, now subtracting; with ten instalments of 130
                    // and stazowe 50, rata10 becomes 80.
                    if (ilerat == 1)
                    {
                        rata1.Text = (decimal.Parse(rata1.Text) - stazowe).ToString();
                    }
                    if (ilerat == 2)
                    {
                        rata2.Text = (decimal.Parse(rata2.Text) - stazowe).ToString();
                    }
                    if (ilerat == 3)
                    {
                        rata3.Text = (decimal.Parse(rata3.Text) - stazowe).ToString();
                    }
                    if (ilerat == 4)
                    {
                        rata4.Text = (decimal.Parse(rata4.Text) - stazowe).ToString();
                    }
                    if (ilerat == 5)
                    {
                        rata5.Text = (decimal.Parse(rata5.Text) - stazowe).ToString();
                    }
                    if (ilerat == 6)
                    {
                        rata6.Text = (decimal.Parse(rata6.Text) - stazowe).ToString();
                    }
                    if (ilerat == 7)
                    {
                        rata7.Text = (decimal.Parse(rata7.Text) - stazowe).ToString();
                    }
                    if (ilerat == 8)
                    {
                        rata8.Text = (decimal.Parse(rata8.Text) - stazowe).ToString();
                    }
                    if (ilerat == 9)
                    {
                        rata9.Text = (decimal.Parse(rata9.Text) - stazowe).ToString();
                    }
                    if (ilerat == 10)
                    {
                        rata10.Text = (decimal.Parse(rata10.Text) - stazowe).ToString();
                    }
                    if (ilerat == 11)
                    {
                        rata11.Text = (decimal.Parse(rata11.Text) - stazowe).ToString();
                    }
                    if (ilerat == 12)
                    {
                        rata12.Text = (decimal.Parse(rata12.Text) - stazowe).ToString();
                    }
                }
            }

        }

    }
}
