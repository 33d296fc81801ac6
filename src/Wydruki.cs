/*
 * Fills a typed DataSet from MySQL and shows one of several RDLC reports in the form's
 * ReportViewer. The caller sets one or more public flags, the record id and the date range before
 * the form runs. The timer enabled in InitializeComponent fires once: ladowanie runs each flagged
 * block in a fixed order, and each block queries through the shared connection and command, adds
 * rows to the baza tables bound to the viewer's data sources, and sets the report file. If several
 * flags are set, several blocks run and the last block to set ReportPath decides the layout. Any
 * exception shows a message, closes both connections and closes the form. slownie spells an amount
 * digit by digit for the money reports.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

//MySql
using MySql.Data.MySqlClient;
using MySql.Data.Types;


namespace Szkoła
{
    public partial class Wydruki : Form
    {
        //MYSQL
        public static string polaczenie = Properties.Settings.Default["polaczenie"].ToString();
        /// <summary>
        /// Both connections are static, so every instance of this form shares them. connection2 is
        /// needed in the arrears block because a MySQL connection can hold only one open reader,
        /// and the outer reader on connection is still open there.
        /// </summary>
        public static MySqlConnection connection = new MySqlConnection(polaczenie);
        public static MySqlConnection connection2 = new MySqlConnection(polaczenie);
        /// <summary>
        /// Day names indexed 0 for Monday to 6 for Sunday. The timetable block reads day numbers 1
        /// to 7 as dzien[n - 1]; any other number throws and ends in the catch handler.
        /// </summary>
        string[] dzien = new string[7];

        /// <summary>
        /// Only the date part of these two values is sent to the queries. They bound the attendance
        /// report and the filtered cash listings.
        /// </summary>
        public DateTime dataod = DateTime.Now;
        public DateTime datado = DateTime.Now;

        /// <summary>
        /// Text written into every instalment row of the payment schedule; only the schedule block
        /// reads it.
        /// </summary>
        public string dlakogo = "";
        /// <summary>
        /// Used only by the KP/KW listing when filtruj is false. It limits the rows to the current
        /// calendar year.
        /// </summary>
        public bool aktualnyrok = false;
        /// <summary>
        /// Report selectors checked in turn by ladowanie. Most are reset to false once their block
        /// runs. wydanie, roczniki, koperta and zaleglosc are not reset.
        /// </summary>
        public bool faktura = false;
        public bool paragon = false;
        public bool kpkw = false;
        public bool magazyn = false;
        public bool terminarat = false;
        public bool planZajec = false;
        public bool zaleglosc = false;
        public bool zestawienie = false;
        /// <summary>
        /// kp and kw choose the cash table both for the KP/KW listing and for the single cash slip.
        /// If both are set, the listing uses KW, while the slip block prints both a KP row and a KW
        /// row.
        /// </summary>
        public bool kw = false;
        public bool kp = false;
        /// <summary>
        /// Works only together with zestawienie. If kp or kw is also set, the KP/KW listing clears
        /// zestawienie first, so the transfer listing does not run.
        /// </summary>
        public bool przelewy = false;
        public bool zmianyKursow = false;
        public bool oceny = false;
        public bool obecnosc = false;
        public bool harmonogram = false;
        public bool koperta = false;
        public bool roczniki = false;
        public bool wydanie = false;
        public bool wz = false;
        /// <summary>
        /// When true, the listings are limited to dataod through datado, and aktualnyrok is
        /// ignored.
        /// </summary>
        public bool filtruj = false;
        public int id;
        /// <summary>
        /// Parameters for this command are set once at the start of ladowanie and shared by every
        /// query run on connection. command2 gets its own parameters for each pupil.
        /// </summary>
        public MySqlCommand command = connection.CreateCommand();
        public MySqlCommand command2 = connection2.CreateCommand();
        public MySqlDataReader Reader;
        public MySqlDataReader Reader2;
        /// <summary>
        /// Buffer that slownie rebuilds on each call. Its value is only meaningful straight after a
        /// call.
        /// </summary>
        private string slowniee = "";
        /// <summary>
        /// Set to "KP" or "KW" by the cash slip block and written into the slip row.
        /// </summary>
        public String rodzaj = "";

        public Wydruki()
        {
            // The designer code binds 23 report data sources to baza tables and enables the timer,
            // so the data is loaded on the first tick after the form starts.
            InitializeComponent();
            dzien[0] = "Poniedziałek";
            dzien[1] = "Wtorek";
            dzien[2] = "Środa";
            dzien[3] = "Czwartek";
            dzien[4] = "Piątek";
            dzien[5] = "Sobota";
            dzien[6] = "Niedziela";
        }

        /// <summary>
        /// Walks the characters of kwota.ToString(). Each digit before the first comma becomes a
        /// Polish digit word followed by a space. At the comma, " zł " is added and every later
        /// character is copied as it is, then "/100" is appended. For example, 12.50 formats as
        /// "12,50" and gives "jeden dwa  zł 50/100". The split happens only at a comma, so a value
        /// with no fraction, such as 100, gives "jeden zero zero /100" with no "zł".
        /// </summary>
        public string slownie(decimal kwota)
        {
            slowniee = "";
            // Becomes true once the comma is passed. From then on, every character goes to the
            // else branch and is copied as it is.
            bool dalej = false;
            for (int i = 0; i < kwota.ToString().Length; i++)
            {
                // A character that is not a digit, such as a minus sign, matches none of the tests
                // below and adds nothing.
                if (kwota.ToString()[i] != ',' && dalej == false)
                {
                    if (kwota.ToString()[i] == '1')
                    {
                        slowniee = slowniee + "jeden ";
                    }
                    if (kwota.ToString()[i] == '2')
                    {
                        slowniee = slowniee + "dwa ";
                    }
                    if (kwota.ToString()[i] == '3')
                    {
                        slowniee = slowniee + "trzy ";
                    }
                    if (kwota.ToString()[i] == '4')
                    {
                        slowniee = slowniee + "cztery ";
                    }
                    if (kwota.ToString()[i] == '5')
                    {
                        slowniee = slowniee + "pięć ";
                    }
                    if (kwota.ToString()[i] == '6')
                    {
                        slowniee = slowniee + "sześć ";
                    }
                    if (kwota.ToString()[i] == '7')
                    {
                        slowniee = slowniee + "siedem ";
                    }
                    if (kwota.ToString()[i] == '8')
                    {
                        slowniee = slowniee + "osiem ";
                    }
                    if (kwota.ToString()[i] == '9')
                    {
                        slowniee = slowniee + "dziewięć ";
                    }
                    if (kwota.ToString()[i] == '0')
                    {
                        slowniee = slowniee + "zero ";
                    }
                }
                else
                {
                    // Only the first comma gets here with dalej false. It skips the comma itself
                    // and adds the currency word before the first fraction digit is copied.
                    if (dalej == false)
                    {
                        i++;
                        slowniee = slowniee + " zł ";
                    }
                    dalej = true;
                    slowniee = slowniee + kwota.ToString()[i];
                }
            }
            // The suffix is always added, even when no comma was found.
            slowniee = slowniee + "/100";
            return slowniee;
        }

        /// <summary>
        /// Runs the block for each flag that is set, in the order below. All blocks add rows to the
        /// same baza instance and never clear the firma, klient or razem tables, so a second run in
        /// one form would add to the earlier rows.
        /// </summary>
        public void ladowanie()
        {
            try
            {
                // File URL of logo.jpg in the program folder, stored in the firma row. The report
                // can load it only because external images are enabled on the next line.
                String path = "file://" + Application.StartupPath + "\\logo.jpg";

                this.reportViewer1.LocalReport.EnableExternalImages = true;

                // One parameter set serves every query on command, and each query uses only the
                // names it needs. The invoice block later adds @idkon to this set.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                command.Parameters.AddWithValue("@id", id);
                command.Parameters.AddWithValue("@dataod", dataod.Date);
                command.Parameters.AddWithValue("@datado", datado.Date);

                // Builds a stock document. wz chooses the issue tables, otherwise the receipt
                // tables are read. Both write into the same "wydanie" table and are marked "WZ" or
                // "PZ".
                if (wydanie)
                {
                    // Company row in a fixed column order: name, address, city, postcode, tax
                    // number, bank with account number, logo path. The same layout is repeated in
                    // the other blocks. Here and in the envelope and schedule blocks, backslashes
                    // in the path become "//".
                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path.Replace(@"\", @"//"));



                    connection.Open();
                    if (wz)
                        command.CommandText = "select * from wydanie where id_szkoly = @id_szkoly and id_wydania = @id";
                    else
                        command.CommandText = "select * from przyjecie where id_szkoly = @id_szkoly and id_przyjecia = @id";
                    // Columns are read by position, so this mapping depends on the column order of
                    // the wydanie and przyjecie tables.
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        if (wz)
                        {
                            baza.Tables["wydanie"].Rows.Add(Reader.GetString(2).ToUpper(), Reader.GetString(3).ToUpper(), Reader.GetString(4).ToUpper(), Reader.GetDateTime(7).ToShortDateString(), Reader.GetString(6).ToUpper(), "WZ");
                        }
                        else
                        {
                            baza.Tables["wydanie"].Rows.Add(Reader.GetString(2).ToUpper(), Reader.GetString(3).ToUpper(), Reader.GetString(4).ToUpper(), Reader.GetDateTime(7).ToShortDateString(), Reader.GetString(6).ToUpper(), "PZ");
                        }
                    }
                    Reader.Close();
                    if (wz)
                        command.CommandText = "select * from wydaniePozy where id_szkoly = @id_szkoly and id_wydanie = @id order by lp";
                    else
                        command.CommandText = "select * from przyjeciePozy where id_szkoly = @id_szkoly and id_przyjecia = @id order by lp";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        decimal ilosc = Reader.GetDecimal(4);
                        decimal cena = Reader.GetDecimal(5);
                        decimal vat = Reader.GetDecimal(6);

                        // Gross line value is quantity × price × (1 + rate/100), rounded to 2
                        // places. For example, 3 × 10.00 at 23 gives 36.90.
                        decimal brutto = decimal.Round((ilosc * cena * (1 + (vat / 100))), 2);

                        // Rows go into the typed wdyaniepoz table. The designer binds it to the
                        // report's "wydaniepoz" data source.
                        baza.wdyaniepoz.Rows.Add(Reader.GetInt32(2).ToString(), Reader.GetString(3), Reader.GetDecimal(4).ToString(),brutto.ToString());
                    }
                    Reader.Close();
                    connection.Close();
                    // This relative file name is resolved against the process's current directory
                    // when the report is processed.
                    this.reportViewer1.LocalReport.ReportPath = "wz.rdlc";
                    this.reportViewer1.PrinterSettings.DefaultPageSettings.Landscape = true;
                }
                if (roczniki)
                {
                    connection.Open();
                    // Groups this school's pupils by birth year, giving one row per year with its
                    // count, in year order.
                    command.CommandText = "select year(dataur),count(*) from uczniowie where id_szkoly = @id_szkoly group by year(dataur) order by year(dataur) ";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        baza.Tables["roczniki"].Rows.Add(Reader.GetInt32(0), Reader.GetInt32(1));
                    }
                    Reader.Close();
                    connection.Close();
                    this.reportViewer1.LocalReport.ReportPath = "roczniki.rdlc";
                }

                // Envelope for one pupil chosen by @id. The school row and the pupil's name and
                // address columns feed the envelope report.
                if (koperta)
                {

                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path.Replace(@"\", @"//"));

                    connection.Open();
                    // Pobranie danych z bazy do raportu

                    command.CommandText = "select * from uczniowie where id_szkoly = @id_szkoly and id_ucznia = @id";

                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {

                        // Name is column 3 then column 2, upper-cased, followed by columns 9, 11
                        // and 10. The last field is left empty.
                        baza.Tables["klient"].Rows.Add(Reader.GetString(3).ToUpper() + " " + Reader.GetString(2).ToUpper(), Reader.GetString(9).ToUpper(), Reader.GetString(11).ToUpper(), Reader.GetString(10).ToUpper(), "");
                    }
                    Reader.Close();
                    connection.Close();
                    this.reportViewer1.LocalReport.ReportPath = "koperta.rdlc";
                    this.reportViewer1.PrinterSettings.DefaultPageSettings.Landscape = true;
                }
                // Payment schedule for the pupil @id. It reads the due day from the school
                // settings, then lists each positive instalment of each of the pupil's courses
                // month by month.
                if (harmonogram)
                {
                    int dzienTerminu = 0;

                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path.Replace(@"\", @"//"));


                    connection.Open();
                    // Pobranie danych z bazy do raportu
                    command.CommandText = "select miesiac,termin from ustawienia where id_szkoly = @id_szkoly";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        // Keeps only the day column, from the last row read. If no row exists,
                        // dzienTerminu stays 0, and building a date with day 0 below throws, which
                        // ends in the catch handler.
                        dzienTerminu = Reader.GetInt32(1);
                    }
                    Reader.Close();
                    connection.Close();



                    connection.Open();
                    // Pobranie danych z bazy do raportu
                    command.CommandText = "select rata1,rata2,rata3,rata4,rata5,rata6,rata7,rata8,rata9,rata10,rata11,rata12,dataod from uKursy join kursy on uKursy.id_kursu = kursy.id_kursu where id_ucznia = @id and kursy.id_szkoly = @id_szkoly";

                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        // The first due date is that day in the course's start month. A day the
                        // month lacks, such as 31 in April, becomes the month's last day.
                        DateTime poczatek = Reader.GetDateTime(12);
                        DateTime termin = new DateTime(poczatek.Year, poczatek.Month, Math.Min(dzienTerminu, DateTime.DaysInMonth(poczatek.Year, poczatek.Month)), 0, 0, 0);
                        // Each positive instalment gets a row and moves the date one month on. A
                        // zero instalment is skipped without moving the date, so later instalments
                        // move up. AddMonths keeps a day that was already cut down: with due day
                        // 31 and a 30-day start month, the dates run 30th, 30th, and so on.
                        if (Reader.GetDecimal(0) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(0));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(1) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(1));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(2) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(2));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(3) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(3));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(4) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(4));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(5) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(5));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(6) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(6));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(7) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(7));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(8) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(8));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(9) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(9));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(10) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(10));
                            termin = termin.AddMonths(1);
                        }
                        if (Reader.GetDecimal(11) > 0)
                        {
                            baza.Tables["harmonogram"].Rows.Add(dlakogo, termin.ToShortDateString(), Reader.GetDecimal(11));
                            termin = termin.AddMonths(1);
                        }

                    }
                    Reader.Close();
                    connection.Close();


                    this.reportViewer1.LocalReport.ReportPath = "harmonogram.rdlc";
                    // Cleared so that a later call of ladowanie does not build the schedule again.
                    harmonogram = false;
                }
                if (obecnosc)
                {
                    // Attendance entries of the pupil @id between the two dates, both days
                    // included by date.
                    connection.Open();
                    // Pobranie danych z bazy do raportu

                    command.CommandText = "select data,text from obecnosc where id_ucznia = @id and data >= @dataod and data <= @datado and id_szkoly = @id_szkoly";

                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        baza.Tables["obecnoscdni"].Rows.Add(Reader.GetDateTime(0).ToShortDateString(), Reader.GetString(1).ToUpper());
                    }
                    Reader.Close();
                    connection.Close();

                    connection.Open();
                    // Pobranie danych z bazy do raportu
                    command.CommandText = "select nazwisko,imie from uczniowie where id_ucznia  = @id and id_szkoly = @id_szkoly";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        // One header row with the pupil's name and the requested range. The range
                        // comes from the fields, not from the data found.
                        baza.Tables["obecnosc"].Rows.Add(Reader.GetString(0).ToUpper() + " " + Reader.GetString(1).ToUpper(), dataod.ToShortDateString(), datado.ToShortDateString());
                    }
                    Reader.Close();
                    connection.Close();

                    obecnosc = false;

                    this.reportViewer1.LocalReport.ReportPath = "obecnosc.rdlc";
                }
                if (oceny)
                {
                    this.reportViewer1.LocalReport.ReportPath = "oceny.rdlc";
                    // Cleared first, unlike most tables, so only this call's grades are shown.
                    baza.Tables["oceny"].Clear();
                    connection.Open();
                    // Grades of pupil @id with the item they were given for, its date and the
                    // course name. Entries marked 'BRAK' are left out, and the rows are sorted by
                    // item date.
                    command.CommandText = "select " +
                        "nazwisko," +
                        "imie," +
                        "Oceny.ocena," +
                        "OcenyZa.nazwa," +
                        "OcenyZa.data," +
                        "kursy.nazwa " +
                        "from uczniowie " +
                        "join Oceny " +
                        "on Oceny.id_ucznia = uczniowie.id_ucznia " +
                        "join OcenyZa on OcenyZa.id_zaco = Oceny.id_zaco " +
                        "join kursy on kursy.id_kursu = OcenyZa.id_kursu " +
                        "where uczniowie.id_ucznia = @id " +
                        "and uczniowie.id_szkoly= @id_szkoly " +
                        "and Oceny.ocena not like 'BRAK' order by OcenyZa.data";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {

                        // Row order: full name, course, item, grade, date. The order must match
                        // the columns of the typed oceny table.
                        baza.Tables["oceny"].Rows.Add(Reader.GetString(0) + " " + Reader.GetString(1),
                            Reader.GetString(5),
                            Reader.GetString(3),
                            Reader.GetString(2),
                            Reader.GetDateTime(4).ToShortDateString()
                            );

                    }
                    Reader.Close();
                    connection.Close();
                    oceny = false;


                    this.reportViewer1.LocalReport.ReportPath = "oceny.rdlc";
                }
                if (zmianyKursow)
                {
                    this.reportViewer1.LocalReport.ReportPath = "zmianaKursu.rdlc";
                    // The course-change rows are read for all pupils of this school; the query is
                    // not limited by @id.
                    baza.Tables["zmianykursow"].Clear();
                    connection.Open();
                    command.CommandText = "" +
                        "select " +
                        "uczniowie.imie," +
                        "uczniowie.nazwisko," +
                        "zmianaKursu.gdzieJ," +
                        "zmianaKursu.lektorJ," +
                        "zmianaKursu.data," +
                        "zmianaKursu.gdzieB," +
                        "zmianaKursu.lektorB," +
                        "zmianaKursu.powod " +
                        "from uczniowie " +
                        "join zmianaKursu " +
                        "on uczniowie.id_ucznia = zmianaKursu.id_ucznia " +
                        "where uczniowie.id_szkoly = @id_szkoly " +
                        "order by uczniowie.nazwisko,uczniowie.imie";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {

                        // Surname and first name upper-cased, then the old place and teacher, the
                        // date, the new place and teacher, and the reason, as selected above.
                        baza.Tables["zmianykursow"].Rows.Add(Reader.GetString(1).ToUpper() + " " + Reader.GetString(0).ToUpper(),
                            Reader.GetString(2),
                            Reader.GetString(3),
                            Reader.GetDateTime(4).ToShortDateString(),
                          Reader.GetString(5),
                            Reader.GetString(6),
                            Reader.GetString(7)

                            );

                    }
                    Reader.Close();
                    connection.Close();
                    zmianyKursow = false;
                }
                if (zestawienie)
                {
                    // KP or KW cash listing. Without kp or kw nothing happens here and zestawienie
                    // stays set for the transfer listing below.
                    if (kp || kw)
                    {
                        this.reportViewer1.LocalReport.ReportPath = "zestawienie.rdlc";

                        baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path);

                        // The table name is joined into the SQL text. Only the fixed values "kp"
                        // and "kw" reach it.
                        string tabela = "KP";
                        if (kw) { tabela = "KW"; }
                        int licznik = 0;
                        decimal suma = 0;

                        connection.Open();
                        if (filtruj)
                            command.CommandText = "select * from " + tabela.ToLower() + " where id_szkoly = @id_szkoly and data >= @dataod and data <= @datado";
                        else
                        {
                            if (aktualnyrok)
                            {
                                // The current year is written into the SQL as a number, not as a
                                // parameter.
                                command.CommandText = "select * from " + tabela.ToLower() + " where id_szkoly = @id_szkoly and year(data) = " + DateTime.Now.Year;
                            }
                            else
                            {
                                command.CommandText = "select * from " + tabela.ToLower() + " where id_szkoly = @id_szkoly";
                            }
                        }
                        Reader = command.ExecuteReader();
                        while (Reader.Read())
                        {
                            // Each slip gives one row: the table label, number (column 5), column
                            // 6, date, column 4, amount (column 2) and column 7. The count and the
                            // sum of amounts feed the totals row.
                            baza.Tables["zestawienie"].Rows.Add(tabela, Reader.GetInt32(5), Reader.GetString(6), Reader.GetDateTime(3).ToShortDateString(), Reader.GetString(4), Reader.GetDecimal(2), Reader.GetString(7));
                            licznik++;
                            suma = suma + Reader.GetDecimal(2);
                        }
                        Reader.Close();
                        connection.Close();

                        // A single totals row: number of slips and their summed amount. It is 0
                        // and 0 when no slip matched.
                        baza.Tables["zestawRazem"].Rows.Add(licznik, suma);

                        zestawienie = false;
                    }
                }
                // Listing of bank transfers, that is payments with rodzaj = 1, newest first. Each
                // row is numbered by the counter in reading order, so number 1 is the latest
                // payment.
                if (zestawienie && przelewy)
                {
                    this.reportViewer1.LocalReport.ReportPath = "zestawienie.rdlc";
                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path);

                    int licznik = 0;
                    decimal suma = 0;

                    connection.Open();
                    if (filtruj)
                        command.CommandText = "select data,uczniowie.imie,uczniowie.nazwisko,kwota from wplatyUczniow join uczniowie on uczniowie.id_ucznia = wplatyUczniow.id_ucznia where uczniowie.id_szkoly = @id_szkoly and data >= @dataod and data <= @datado and rodzaj = 1 order by wplatyUczniow.data desc";
                    else
                        command.CommandText = "select data,uczniowie.imie,uczniowie.nazwisko,kwota from wplatyUczniow  join uczniowie on uczniowie.id_ucznia = wplatyUczniow.id_ucznia where uczniowie.id_szkoly = @id_szkoly  and rodzaj = 1 order by wplatyUczniow.data desc";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        licznik++;
                        // Fixed label and kind. The number column holds the running count, and the
                        // name is surname then first name.
                        baza.Tables["zestawienie"].Rows.Add("PRZELEWÓW", licznik, "", Reader.GetDateTime(0).ToShortDateString(), Reader.GetString(2) + " " + Reader.GetString(1), Reader.GetDecimal(3), "PRZELEW");
                        suma = suma + Reader.GetDecimal(3);
                    }
                    Reader.Close();
                    connection.Close();

                    baza.Tables["zestawRazem"].Rows.Add(licznik, suma);

                    zestawienie = false;
                    przelewy = false;
                }
                if (paragon)
                {
                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path);

                    this.reportViewer1.LocalReport.ReportPath = "Paragon.rdlc";


                    decimal ogolem = 0;
                    decimal ogolemVat = 0;

                    connection.Open();
                    // Receipt header for @id. If several rows were returned, each would add a fv
                    // row, and the last one would set DisplayName.
                    command.CommandText = "select * from paragon where id_paragonu = @id and id_szkoly = @id_szkoly";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        string sposob = "Gotówka";
                        // Payment kind 1 prints as a transfer. Any other value prints as cash.
                        if (Reader.GetInt32(7) == 1)
                        {
                            sposob = "Przelew";
                        }
                        // DisplayName is the default file name when the report is exported.
                        this.reportViewer1.LocalReport.DisplayName = "paragon_" + Reader.GetString(2) + @"/" + Reader.GetString(3);
                        string numer = Reader.GetString(2);
                        // The second number part is added to the printed number only when it is
                        // not empty.
                        if (Reader.GetString(3).Length > 0)
                            numer = numer + @"/" + Reader.GetString(3);
                        baza.Tables["fv"].Rows.Add(numer, Reader.GetDateTime(4).ToShortDateString(), Reader.GetDateTime(5).ToShortDateString(), sposob, Reader.GetString(6));
                    }
                    Reader.Close();
                    connection.Close();


                    // Pobranie danych z bazy do raportu
                    connection.Open();
                    command.CommandText = "select * from paragonpoz where id_paragonu = @id and id_szkoly = @id_szkoly order by lp";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        // Discount and rate are stored as percentages and turned into fractions
                        // here. cenaN is the discounted line amount. cenaB is that amount divided
                        // by 1 + rate. Both are rounded per line before summing. For example,
                        // price 100, discount 10, quantity 2 and rate 23 give cenaN 180.00 and
                        // cenaB 180 / 1.23 = 146.34.
                        decimal cena = Reader.GetDecimal(5);//cena netto
                        decimal vat = Reader.GetDecimal(6) / 100;
                        decimal rabat = Reader.GetDecimal(3);
                        // A zero discount stays 0. A negative value is kept as it is, not divided
                        // by 100.
                        if (rabat > 0)
                            rabat = rabat / 100;

                        decimal ilosc = Reader.GetDecimal(4);

                        decimal cenaB = (cena - (cena * rabat)) * ilosc / (vat + 1);
                        cenaB = decimal.Round(cenaB, 2);

                        ogolemVat = ogolemVat + cenaB;
                        decimal cenaN = decimal.Round(((cena - (cena * rabat)) * ilosc), 2);
                        ogolem = ogolem + cenaN;

                        string nazwa = Reader.GetString(2);
                        int stawka = Reader.GetInt32(8);
                        string jedn = Reader.GetString(7);
                        // Discount and rate are multiplied back to percentages for printing. The
                        // rate label comes from column 8 as stored.
                        baza.Tables["pozycje"].Rows.Add(nazwa, ilosc, cena, jedn, (rabat * 100), (vat * 100), stawka, cenaB, cenaN);
                    }
                    Reader.Close();
                    connection.Close();

                    // A single totals row: the summed cenaN, the summed cenaB, and the first total
                    // spelled out by slownie.
                    baza.Tables["razem"].Rows.Add(ogolem, ogolemVat, slownie(ogolem));

                    paragon = false;
                }
                if (faktura)
                {

                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path);

                    this.reportViewer1.LocalReport.ReportPath = "Report1.rdlc";

                    int idkon = 0;
                    decimal ogolem = 0;
                    decimal ogolemVat = 0;

                    connection.Open();
                    // Invoice header for @id. Column 2 gives the contractor id used by the last
                    // query of this block.
                    command.CommandText = "select * from faktury where id_faktury = @id and id_szkoly = @id_szkoly";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        string sposob = "Gotówka";
                        if (Reader.GetInt32(8) == 1)
                        {
                            sposob = "Przelew";
                        }
                        idkon = Reader.GetInt32(2);
                        this.reportViewer1.LocalReport.DisplayName = "faktura_" + Reader.GetString(6) + @"/" + Reader.GetString(7);
                        // Printed number is column 6, a slash, then column 7. It is always joined,
                        // unlike the receipt, where the second part may be left out.
                        baza.Tables["fv"].Rows.Add(Reader.GetString(6) + @"/" + Reader.GetString(7), Reader.GetDateTime(3).ToShortDateString(), Reader.GetDateTime(4).ToShortDateString(), sposob, Reader.GetString(5));


                    }
                    Reader.Close();
                    connection.Close();



                    // Pobranie danych z bazy do raportu
                    connection.Open();
                    command.CommandText = "select * from fvpozycje where id_faktury = @id and id_szkoly = @id_szkoly order by lp";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        decimal cena = Reader.GetDecimal(5);//cena netto
                        decimal vat = Reader.GetDecimal(6) / 100;
                        decimal rabat = Reader.GetDecimal(3);
                        if (rabat > 0)
                            rabat = rabat / 100;

                        decimal ilosc = Reader.GetDecimal(4);

                        decimal cenaB = (cena - (cena * rabat)) * ilosc / (vat + 1);
                        cenaB = decimal.Round(cenaB, 2);

                        ogolemVat = ogolemVat + cenaB;
                        decimal cenaN = decimal.Round(((cena - (cena * rabat)) * ilosc), 2);
                        ogolem = ogolem + cenaN;

                        // Same line arithmetic as for receipts: the discounted amount and that
                        // amount divided by 1 + rate, each rounded to 2 places.
                        baza.Tables["pozycje"].Rows.Add(Reader.GetString(2), ilosc, cena, Reader.GetString(7), (rabat * 100), (vat * 100), Reader.GetInt32(8), cenaB, cenaN);
                    }
                    Reader.Close();
                    connection.Close();

                    baza.Tables["razem"].Rows.Add(ogolem, ogolemVat, slownie(ogolem));

                    // Pobranie danych z bazy do raportu
                    connection.Open();
                    // Added on top of the parameters set at the start, which are not cleared here.
                    command.Parameters.AddWithValue("@idkon", idkon);
                    command.CommandText = "select * from kontrahent where id_kontrah = @idkon and id_szkoly = @id_szkoly";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {

                        baza.Tables["klient"].Rows.Add(Reader.GetString(2), Reader.GetString(3), Reader.GetString(5), Reader.GetString(4), Reader.GetString(6));
                    }
                    Reader.Close();
                    connection.Close();

                    faktura = false;
                }
                // Single cash slip. With kp the KP slip @id is read, and with kw the KW slip. If
                // both are set, both rows go into the same table.
                if (kpkw)
                {
                    this.reportViewer1.LocalReport.ReportPath = "kpkw.rdlc";

                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path);


                    if (kp)
                    {
                        rodzaj = "KP";
                        connection.Open();
                        command.CommandText = "select * from kp where id_szkoly = @id_szkoly and id_kp = @id";
                        Reader = command.ExecuteReader();
                        while (Reader.Read())
                        {
                            // Row order: kind, column 4, amount, date, column 7, column 6, amount
                            // in words, and the caption under the signature line. The KW branch
                            // differs only in its kind and caption.
                            baza.Tables["kpkw"].Rows.Add(rodzaj, Reader.GetString(4), Reader.GetDecimal(2), Reader.GetDateTime(3).ToShortDateString(), Reader.GetString(7), Reader.GetString(6), slownie(Reader.GetDecimal(2)), "Podpis Wpłacającego");
                            this.reportViewer1.LocalReport.DisplayName = "kp_" + Reader.GetString(6);
                        }
                        Reader.Close();
                        connection.Close();
                    }
                    if (kw)
                    {
                        rodzaj = "KW";
                        connection.Open();
                        command.CommandText = "select * from kw where id_szkoly = @id_szkoly and id_kw = @id";
                        Reader = command.ExecuteReader();
                        while (Reader.Read())
                        {
                            baza.Tables["kpkw"].Rows.Add(rodzaj, Reader.GetString(4), Reader.GetDecimal(2), Reader.GetDateTime(3).ToShortDateString(), Reader.GetString(7), Reader.GetString(6), slownie(Reader.GetDecimal(2)), "Podpis Wypłacającego");
                            this.reportViewer1.LocalReport.DisplayName = "kw_" + Reader.GetString(6);
                        }
                        Reader.Close();
                        connection.Close();
                    }

                    kpkw = false;
                    kp = false;
                    kw = false;

                }
                if (planZajec)
                {

                    // Pobranie danych z bazy do raportu
                    this.reportViewer1.LocalReport.ReportPath = "plan.rdlc";

                    connection.Open();
                    // Teacher header row, surname then first name. The export name uses the
                    // surname.
                    command.CommandText = "select imie,nazwisko from nauczyciele where id_nauczyciela = @id and id_szkoly = @id_szkoly";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        baza.Tables["PlanDane"].Rows.Add(Reader.GetString(1) + " " + Reader.GetString(0));
                        this.reportViewer1.LocalReport.DisplayName = "plan_" + Reader.GetString(1);
                    }
                    Reader.Close();
                    // Classes of every course the teacher @id leads, ordered by weekday, start
                    // time and course name. Both queries share connection, and the first reader is
                    // closed before the second runs.
                    command.CommandText = "select kursy.nazwa,zajecia.dataod,zajecia.datado,zajecia.dzien,zajecia.sala from kursy join zajecia on kursy.id_kursu = zajecia.id_kursu where kursy.id_nauczyciela = @id and kursy.id_szkoly = @id_szkoly order by zajecia.dzien,zajecia.dataod,kursy.nazwa";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        // The stored day 1 to 7 becomes a day name. Start and end times are shown
                        // as "start-end" in short time format.
                        baza.Tables["PlanZajec"].Rows.Add(dzien[Reader.GetInt32(3) - 1],
                            Reader.GetDateTime(1).ToShortTimeString() + @"-" + Reader.GetDateTime(2).ToShortTimeString(),
                            Reader.GetString(0),
                            Reader.GetString(4)
                            );
                    }
                    Reader.Close();
                    connection.Close();

                    planZajec = false;
                }

                // Arrears list for every pupil of this school who has a course enrolment. The
                // school's start month and due day come from the local settings, not from the
                // ustawienia table.
                if (zaleglosc)
                {
                    baza.Tables["firma"].Rows.Add(Properties.Settings.Default["nazwa"], Properties.Settings.Default["adres"], Properties.Settings.Default["miasto"], Properties.Settings.Default["kod"], Properties.Settings.Default["nip"], Properties.Settings.Default["bank"] + " " + Properties.Settings.Default["nrbanku"], path);


                    int[] rate = new int[12];
                    int miesiac = int.Parse(Properties.Settings.Default["miesiac"].ToString());
                    int termin = int.Parse(Properties.Settings.Default["termin"].ToString());

                    // Fills the twelve instalment slots with month numbers from the start month,
                    // wrapping from 12 back to 1. With miesiac 9 the slots hold 9,10,11,12,1,…,8.
                    // After twelve steps miesiac is back at its first value, which the total-fee
                    // branch below relies on.
                    for (int i = 0; i < 12; i++)
                    {
                        rate[i] = miesiac;
                        miesiac = miesiac + 1;
                        if (miesiac == 13)
                            miesiac = 1;
                    }

                    connection.Open();
                    command.CommandText = "select id_ucznia,imie,nazwisko,imieop,nazwop,telefon from uczniowie where id_szkoly = @id_szkoly and id_ucznia in (select id_ucznia from uKursy where id_szkoly = @id_szkoly) order by nazwisko,imie";
                    Reader = command.ExecuteReader();
                    while (Reader.Read())
                    {
                        // Overwrites the id field. After this block it holds the last pupil's id.
                        id = Reader.GetInt32(0);
                        decimal naleznosci = 0;
                        decimal[] miesiace = new decimal[12];

                        connection2.Open();
                        // Parameters are rebuilt for each pupil, because command2 is reused and
                        // @data is added to it below.
                        command2.Parameters.Clear();
                        command2.Parameters.AddWithValue("@id", id);
                        command2.Parameters.AddWithValue("@id_szkoly", Properties.Settings.Default["id_szkoly"]);
                        command2.CommandText = "select * from uKursy where id_ucznia = @id and id_szkoly = @id_szkoly";
                        Reader2 = command2.ExecuteReader();
                        // Column 1 is a total fee and columns 2 to 13 are the twelve monthly
                        // amounts. With several enrolments, only the last row's values are kept.
                        while (Reader2.Read())
                        {
                            naleznosci = Reader2.GetDecimal(1);
                            miesiace[0] = Reader2.GetDecimal(2);
                            miesiace[1] = Reader2.GetDecimal(3);
                            miesiace[2] = Reader2.GetDecimal(4);
                            miesiace[3] = Reader2.GetDecimal(5);
                            miesiace[4] = Reader2.GetDecimal(6);
                            miesiace[5] = Reader2.GetDecimal(7);
                            miesiace[6] = Reader2.GetDecimal(8);
                            miesiace[7] = Reader2.GetDecimal(9);
                            miesiace[8] = Reader2.GetDecimal(10);
                            miesiace[9] = Reader2.GetDecimal(11);
                            miesiace[10] = Reader2.GetDecimal(12);
                            miesiace[11] = Reader2.GetDecimal(13);
                        }
                        Reader2.Close();

                        decimal wplacono = 0;
                        // Payments dated before this moment tomorrow count, so every payment dated
                        // today is included.
                        command2.Parameters.AddWithValue("@data", DateTime.Now.AddDays(1));
                        command2.CommandText = "select ifnull(sum(kwota),0) from wplatyUczniow where id_ucznia = @id and id_szkoly = @id_szkoly and data < @data";
                        Reader2 = command2.ExecuteReader();
                        while (Reader2.Read())
                        {
                            wplacono = Reader2.GetDecimal(0);
                        }
                        Reader2.Close();
                        connection2.Close();

                        decimal do_zaplaty = 0;

                        // A positive total fee is treated as a single amount. It counts as due
                        // only once this school year's first due date, in the start month, has
                        // passed; before the start month the school year began last year.
                        if (naleznosci > 0)
                        {
                            // For example, with start month 9 and today in March, the school year
                            // began in the previous calendar year. The due day is cut to the
                            // month's length.
                            int rok = DateTime.Now.Month < miesiac ? DateTime.Now.Year - 1 : DateTime.Now.Year;
                            DateTime data = new DateTime(rok, miesiac, Math.Min(termin, DateTime.DaysInMonth(rok, miesiac)), 0, 0, 0);
                            if (data < DateTime.Now)
                            {
                                do_zaplaty = naleznosci - wplacono;
                            }
                            else
                            {
                                do_zaplaty = 0;
                            }
                            // Only pupils who owe more than 0 are listed. The row holds columns 1
                            // to 4 upper-cased, an empty field, the rounded amount and the phone
                            // number.
                            if (do_zaplaty > 0)
                            {
                                baza.Tables["zaleglosc"].Rows.Add(Reader.GetString(1).ToUpper(), Reader.GetString(2).ToUpper(), Reader.GetString(3).ToUpper(), Reader.GetString(4).ToUpper(), "", decimal.Round(do_zaplaty, 2), Reader.GetString(5));
                            }
                        }
                        else
                        {
                            // Adds the monthly amounts slot by slot from the start month up to the
                            // current month. The current month counts only once its due day has
                            // passed. For example, with start 9, due day 10 and today the 15th of
                            // November, the slots for 9, 10 and 11 are added; on the 5th, only 9
                            // and 10 are added. Every month appears in rate, so the loop always
                            // stops at the current month.
                            for (int i = 0; i < 12; i++)
                            {
                                if (rate[i] == DateTime.Now.Month)
                                {
                                    if (termin < DateTime.Now.Day)
                                        naleznosci = naleznosci + miesiace[i];
                                    break;
                                }
                                else
                                {
                                    naleznosci = naleznosci + miesiace[i];
                                }
                            }
                            // Payments are taken away from the sum due so far. A result of zero or
                            // less adds no row.
                            do_zaplaty = naleznosci - wplacono;

                            if (do_zaplaty > 0)
                            {
                                baza.Tables["zaleglosc"].Rows.Add(Reader.GetString(1).ToUpper(), Reader.GetString(2).ToUpper(), Reader.GetString(3).ToUpper(), Reader.GetString(4).ToUpper(), "", decimal.Round(do_zaplaty, 2), Reader.GetString(5).ToUpper());
                            }
                        }
                    }
                    Reader.Close();
                    connection.Close();

                    this.reportViewer1.LocalReport.ReportPath = "zaleglosci.rdlc";

                }
            }


            catch (Exception ex)
            {
                // Any exception skips the remaining blocks. Both connections are closed so the
                // static connections can be opened again, and the form closes.
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                connection2.Close();
                connection.Close();
                Close();
            }
        }

        private void Wydruki_Load(object sender, EventArgs e)
        {
            // Load normally runs before the first timer tick, so this renders the report before
            // ladowanie has filled baza. The tick refreshes it again after loading.
            this.reportViewer1.RefreshReport();
            this.Refresh();
            this.reportViewer1.RefreshReport();
        }

        private void reportViewer1_Load(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs the loading once, then stops the timer so later ticks do nothing. The refresh
            // then renders the report with the filled tables.
            ladowanie();
            timer1.Enabled = false;
            this.reportViewer1.RefreshReport();
        }
        

        private void Wydruki_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Frees the app domain that LocalReport processing used, when the form closes.
            this.reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        
    }
}
