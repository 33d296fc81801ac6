/*
 * NUnit tests that drive the zapiszKurs and rezygnacja forms against the database through the
 * Pomoc helpers. The helpers read controls by name, call event handlers directly and answer the
 * dialogs that appear; the tests then check the rows the forms wrote. SetUp empties the tables and
 * seeds school 1 with two teachers, three courses with schedules, prices for courses 1 and 2, four
 * discounts for course 1 and seniority thresholds. Each test opens one form through Zapisz or
 * Rezygnacja, which keep it in the form field that TearDown disposes. Amounts read from the form
 * are compared as comma-decimal text, and amounts read back by SQL as dot-decimal text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using NUnit.Framework;
using static Szkoła.Tests.Pomoc;

namespace Szkoła.Tests
{
    public class KursyTests
    {
        /// <summary>
        /// Every test must open a form through Zapisz or Rezygnacja, or TearDown's Dispose call
        /// throws.
        /// </summary>
        Form form;

        [SetUp]
        public void Kursy()
        {
            // Emptied before every test, so counts such as count(*) from uKursy start from zero.
            Wyczysc("nauczyciele", "intens", "kursy", "zajecia", "Ceny", "rabaty", "staz", "uKursy", "kandydaci", "kursyKandydaci", "zmianaKursu", "rezygnacje", "rKursy");
            Sql("insert into nauczyciele values(1,1,'Jan','Kowalski'),(2,1,'Anna','Nowak')");
            Sql("insert into intens values(1,1,'Standard')");
            // Course 3 has a zajecia row but no Ceny row, and the first test shows that it is not
            // listed.
            Sql("insert into kursy values(1,1,'Angielski A1',1,2010,1,'2026-09-01'),(2,1,'Niemiecki B1',1,2008,2,'2026-09-01'),(3,1,'Bez zajęć',1,2009,1,'2026-09-01')");
            Sql("insert into zajecia values(1,1,2,'2026-01-01 16:00','2026-01-01 17:30','1'),(1,1,4,'2026-01-01 16:00','2026-01-01 17:30','1'),(1,2,1,'2026-01-01 10:00','2026-01-01 11:00','2'),(1,3,0,'2026-01-01 10:00','2026-01-01 11:00','3')");
            // Course 1: 1200 at once or 10 instalments of 120.
            Sql("insert into Ceny(id_szkoly,id_kursu,cena,ilerat,rata1,rata2,rata3,rata4,rata5,rata6,rata7,rata8,rata9,rata10) values(1,1,1200,10,120,120,120,120,120,120,120,120,120,120),(1,2,1000,4,250,250,250,250,0,0,0,0,0,0)");
            // Course 1 discounts used below. On the single price, Rodzeństwo and Ostatnia take
            // 1200 to 1100 and then to 1060. With instalments, Wrzesień's 20 shows on the third
            // instalment.
            Sql("insert into rabaty(id_szkoly,id_kursu,nazwa,wartosc,rabatod) values(1,1,'Rodzeństwo',100,0),(1,1,'Wrzesień',20,3),(1,1,'Ostatnia',40,13),(1,1,'Wszystkie',50,14)");
            // Another school's threshold must not hide this school's.
            Sql("insert into staz values(1,0,0),(1,12,50),(1,24,80),(2,15,70)");
        }

        [TearDown]
        public void Zamknij()
        {
            form.Dispose();
        }

        zapiszKurs Zapisz(int id_ucznia, int stazu = 0, int id_kursu = 0, bool kandydat = false, bool przenKandydat = false)
        {
            // The object initializer sets the fields before Show raises Load, so the form sees
            // them when it loads.
            zapiszKurs z = new zapiszKurs { id_ucznia = id_ucznia, stazu = stazu, id_kursu = id_kursu, kandydat = kandydat, przenKandydat = przenKandydat };
            form = z;
            z.Show();
            return z;
        }

        void Wybierz(int id_kursu)
        {
            DataGridView grid = Pole<DataGridView>(form, "dataGridView1");
            // First throws if the course is not in the grid.
            int wiersz = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id_kursu.ToString()).Index;
            // The row is made current before the handler is called directly, so the handler can
            // rely on CurrentRow as well as on the event arguments.
            grid.CurrentCell = grid.Rows[wiersz].Cells[1];
            Wywolaj(form, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(1, wiersz));
        }

        void Rabat(string nazwa)
        {
            DataGridView grid = Pole<DataGridView>(form, "dataGridView2");
            int wiersz = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == nazwa).Index;
            // A click on column 4 toggles the named discount. Clicking the same name again takes
            // it back off.
            Wywolaj(form, "dataGridView2_CellClick", grid, new DataGridViewCellEventArgs(4, wiersz));
        }

        string Ceny()
        {
            // Eleven values: the single price, then instalments 1 to 10, for example "1200,00
            // 120,00 ... 120,00".
            return string.Join(" ", new[] { "textBox18" }.Concat(Enumerable.Range(1, 10).Select(i => "rata" + i)).Select(p => Tekst(form, p)));
        }

        void Zaznacz(string pole, bool tak)
        {
            Pole<CheckBox>(form, pole).Checked = tak;
        }

        [Test]
        public void PupilIsEnrolledWithTheStazDiscountOffTheSinglePrice()
        {
            // Pupil 5 already has course 2 at 999. A successful save replaces that row, which
            // leaves one row for course 1.
            Sql("insert into uKursy(id_szkoly,id_ucznia,id_kursu,platnoscjedn) values(1,5,2,999)");
            Zapisz(5, stazu: 18);
            // A seniority of 18 falls between school 1's thresholds 12 and 24, so the discount is
            // 50. School 2's threshold of 15 must not be the one chosen.
            Assert.AreEqual("18", Tekst(form, "staz"));
            StringAssert.EndsWith("50,00", Tekst(form, "stazz"));
            DataGridView kursy = Pole<DataGridView>(form, "dataGridView1");
            CollectionAssert.AreEqual(new[] { "Angielski A1|Standard|2010|Kowalski Jan", "Niemiecki B1|Standard|2008|Nowak Anna" },
                kursy.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value + "|" + r.Cells[3].Value + "|" + r.Cells[4].Value));
            // Days 2 and 4 show as Wtorek and Czwartek. The trailing empty item comes from the
            // newline after the last line, and AreEquivalent ignores order.
            CollectionAssert.AreEquivalent(new[] { "Wtorek 16:00-17:30", "Czwartek 16:00-17:30", "" }, kursy.Rows[0].Cells[5].Value.ToString().Split('\n'));

            Wybierz(1);
            // One row for each of course 1's four discounts.
            Assert.AreEqual(4, Pole<DataGridView>(form, "dataGridView2").Rows.Count);
            // The single price is 1200 − 50 = 1150, and the first instalment stays at 120.
            Assert.AreEqual("1150,00 120,00", Ceny().Substring(0, 14));
            // A refused amount leaves the earlier enrolment in place.
            Pole<TextBox>(form, "textBox18").Text = "1150 zł";
            // "1150 zł" makes the save fail with a MySqlException that reaches the test, and the
            // earlier 999 row is left in place.
            Assert.Throws<MySqlException>(() => Okna(() => Klik(form, "button1"), DialogResult.Yes));
            Assert.AreEqual(999m, Skalar("select platnoscjedn from uKursy where id_ucznia = 5"));
            Pole<TextBox>(form, "textBox18").Text = "1150,00";
            // One entry for each dialog that Okna answered, Yes and then OK.
            CollectionAssert.AreEqual(new[] { "", "OK" }, Okna(() => Klik(form, "button1"), DialogResult.Yes, DialogResult.OK));

            // A single-price save stores 1150.00 and zero instalments.
            Assert.AreEqual("1 1150.00 0.00 0.00", Skalar("select concat(id_kursu,' ',platnoscjedn,' ',rata1,' ',rata12) from uKursy where id_ucznia = 5"));
            Assert.AreEqual(1L, Skalar("select count(*) from uKursy"));
            // Zapisz passed no earlier course (id_kursu 0), so no change of course is written,
            // even though the pupil had course 2 in uKursy.
            Assert.AreEqual(0L, Skalar("select count(*) from zmianaKursu"));
        }

        [Test]
        public void CandidateIsEnrolledWithoutPrices()
        {
            Sql("insert into kandydaci(id_kandydata,id_szkoly,kurs) values(7,1,0)");
            Sql("insert into kursyKandydaci values(1,7,1)");
            Zapisz(7, kandydat: true);
            // Both price groups are disabled for a candidate, so no amounts are entered.
            Assert.IsFalse(Pole<GroupBox>(form, "groupBox2").Enabled);
            Assert.IsFalse(Pole<GroupBox>(form, "groupBox3").Enabled);
            Wybierz(2);
            CollectionAssert.AreEqual(new[] { "", "OK" }, Okna(() => Klik(form, "button1"), DialogResult.Yes, DialogResult.OK));
            // Course 1 in kursyKandydaci is replaced by course 2.
            Assert.AreEqual("2", Skalar("select group_concat(id_kursu) from kursyKandydaci where id_kandydata = 7"));
            // Skalar gives an int here, while count(*) gives a long, hence 1 here against 1L
            // elsewhere.
            Assert.AreEqual(1, Skalar("select kurs from kandydaci where id_kandydata = 7"));
            Assert.AreEqual(0L, Skalar("select count(*) from uKursy"));
            Assert.IsTrue(form.IsDisposed);
        }

        [Test]
        public void ChangeOfCourseIsRecorded()
        {
            Zapisz(5, id_kursu: 1);
            // The course passed as id_kursu starts selected in the grid.
            Assert.IsTrue(Pole<DataGridView>(form, "dataGridView1").Rows[0].Selected);
            Wybierz(2);
            // Between the two dialogs the ZmianaKursu form opens. The function fills in a reason
            // longer than 3 characters and saves, which closes that form.
            Okna(() => Klik(form, "button1"), DialogResult.Yes, (Func<Form, bool>)(f =>
            {
                Pole<TextBox>(f, "textBox1").Text = "Przeprowadzka";
                Klik(f, "button1");
                return true;
            }), DialogResult.OK);
            // J is the new course (2, Nowak Anna) and B the old one (1, Kowalski Jan).
            Assert.AreEqual("5|Niemiecki B1|Nowak Anna|" + DateTime.Today.ToString("yyyy-MM-dd") + "|Angielski A1|Kowalski Jan|Przeprowadzka",
                Skalar("select concat_ws('|',id_ucznia,gdzieJ,lektorJ,data,gdzieB,lektorB,powod) from zmianaKursu"));
            Assert.AreEqual(2, Skalar("select id_kursu from uKursy where id_ucznia = 5"));
        }

        [Test]
        public void CandidateMovedToPupilRecordsNoChangeOfCourse()
        {
            // With przenKandydat set, no ZmianaKursu form opens, so only the two dialogs are
            // answered.
            Zapisz(5, id_kursu: 1, przenKandydat: true);
            Wybierz(2);
            CollectionAssert.AreEqual(new[] { "", "OK" }, Okna(() => Klik(form, "button1"), DialogResult.Yes, DialogResult.OK));
            Assert.AreEqual(0L, Skalar("select count(*) from zmianaKursu"));
            Assert.AreEqual(2, Skalar("select id_kursu from uKursy where id_ucznia = 5"));
        }

        [Test]
        public void StazDiscountMovesBetweenTheSinglePriceAndTheLastInstalment()
        {
            // A seniority of 30 reaches the threshold of 24, so the discount is 80 and the single
            // price is 1200 − 80 = 1120.
            Zapisz(5, stazu: 30);
            Wybierz(1);
            Assert.AreEqual("1120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00", Ceny());
            // Ticking checkBox1 selects instalments. The 80 moves to the last instalment (120 − 80
            // = 40), and the single price returns to 1200.
            Zaznacz("checkBox1", true);
            Assert.AreEqual("1200,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 40,00", Ceny());
            // With checkBox2 unticked the seniority discount is dropped in either mode.
            Zaznacz("checkBox2", false);
            Assert.AreEqual("1200,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00", Ceny());
            Zaznacz("checkBox2", true);
            Zaznacz("checkBox1", false);
            Assert.AreEqual("1120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00", Ceny());
            Zaznacz("checkBox2", false);
            Assert.AreEqual("1200,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00", Ceny());
            // A course clicked again takes the discount only while it is ticked, in the mode shown.
            Wybierz(1);
            Assert.AreEqual("1200,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00", Ceny());
            Zaznacz("checkBox1", true);
            Zaznacz("checkBox2", true);
            // With both boxes ticked again, a fresh click puts the 80 back on the last instalment.
            Wybierz(1);
            Assert.AreEqual("1200,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 40,00", Ceny());
            Zaznacz("checkBox2", false);
            Assert.AreEqual("1200,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00", Ceny());

            // Instalments are saved, and the single price as 0.
            Zaznacz("checkBox1", true);
            Okna(() => Klik(form, "button1"), DialogResult.Yes, DialogResult.OK);
            // An instalment save stores the single price as 0.00.
            Assert.AreEqual("0.00 120.00 120.00", Skalar("select concat_ws(' ',platnoscjedn,rata1,rata10) from uKursy where id_ucznia = 5"));
        }

        [Test]
        public void DiscountsComeOffThePriceTheyBelongToAndGoBack()
        {
            Zapisz(5);
            Wybierz(1);
            // The undiscounted prices, which must return once every discount is unticked.
            string bez = Ceny();
            Rabat("Rodzeństwo");
            Assert.AreEqual("1100,00", Tekst(form, "textBox18"));
            Rabat("Ostatnia");
            Assert.AreEqual("1060,00", Tekst(form, "textBox18"));
            Rabat("Rodzeństwo");
            Rabat("Ostatnia");
            Assert.AreEqual(bez, Ceny());

            Zaznacz("checkBox1", true);
            Rabat("Wrzesień");
            Rabat("Ostatnia");
            Rabat("Wszystkie");
            // Here 95 on the third instalment is 20 below the 115 of its neighbours, which is
            // Wrzesień's share.
            Assert.AreEqual("1200,00 115,00 115,00 95,00 115,00 115,00 115,00 115,00 115,00 115,00 111,00", Ceny());
            Rabat("Wrzesień");
            Rabat("Ostatnia");
            Rabat("Wszystkie");
            // Unticking the same three restores every value exactly, so each discount gives back
            // what it took off.
            Assert.AreEqual("1200,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00 120,00", Ceny());
        }

        rezygnacja Rezygnacja()
        {
            // The pupil resigns from course 1 only; course 2 is paid at once.
            Sql("insert into uKursy(id_szkoly,id_ucznia,id_kursu,platnoscjedn,rata1,rata2) values(1,5,1,0,120.5,120),(1,5,2,999,0,0)");
            Sql("insert into rezygnacje(id_rezygnacja) values(3)");
            rezygnacja r = new rezygnacja { id_rezygnacji = 3, id_ucznia = 5, id_kursu = 1, kurs = "Angielski A1", nauczyciel = "Kowalski Jan", poziom = "Standard" };
            form = r;
            r.Show();
            return r;
        }

        [Test]
        public void ResignationIsSavedWithTheInstalments()
        {
            Rezygnacja();
            // With a single price of 0, the instalment fields are enabled and the single-price
            // field is disabled, and 120.5 shows as "120,50".
            Assert.IsTrue(Pole<TextBox>(form, "rata1").Enabled);
            Assert.IsFalse(Pole<TextBox>(form, "textBox18").Enabled);
            Assert.AreEqual("120,50", Tekst(form, "rata1"));
            Pole<TextBox>(form, "textBox1").Text = "Wyjazd za granicę";
            // A successful save shows no dialog and closes the form.
            CollectionAssert.IsEmpty(Okna(() => Klik(form, "button1")));
            Assert.AreEqual("0.00|120.50|120.00|Angielski A1|Kowalski Jan|Standard",
                Skalar("select concat_ws('|',platnoscjedn,rata1,rata2,kurs,nauczyciel,intensywnosc) from rKursy where id_rezygnacji = 3 and id_szkoly = 1"));
            // The reason is stored in upper case, together with today's date.
            Assert.AreEqual("WYJAZD ZA GRANICĘ|" + DateTime.Today.ToString("yyyy-MM-dd"), Skalar("select concat_ws('|',powod,datarezygnacji) from rezygnacje"));
            Assert.IsTrue(form.IsDisposed);
        }

        [Test]
        public void ResignationWithAShortReasonIsRefused()
        {
            Rezygnacja();
            Pole<TextBox>(form, "textBox1").Text = "abc";
            // A 3-character reason is refused with one UWAGA! box.
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Klik(form, "button1"), DialogResult.OK));
            Assert.AreEqual(0L, Skalar("select count(*) from rKursy"));
            // powod is still NULL, because nothing was written.
            Assert.AreEqual(DBNull.Value, Skalar("select powod from rezygnacje"));
            Assert.IsFalse(form.IsDisposed);
        }
    }
}
