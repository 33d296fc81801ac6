using System;
using System.Windows.Forms;
using NUnit.Framework;
using static Szkoła.Tests.Pomoc;

namespace Szkoła.Tests
{
    public class MagazynTests
    {
        WydanieMagazyn form;

        [SetUp]
        public void Produkty()
        {
            Wyczysc("produkty", "wydanie", "wydaniePozy", "przyjecie", "przyjeciePozy");
            // Net 10.00 at 23 % is 12.30 gross; 5 in stock.
            Sql("insert into produkty(id_szkoly,nazwa,cena,vat,magazyn) values(1,'Zeszyt',10,23,5),(1,'Pióro',20,8,1),(2,'Obcy',1,0,0)");
        }

        [TearDown]
        public void Zamknij()
        {
            form.Dispose();
        }

        WydanieMagazyn Otworz(bool wydanie)
        {
            form = new WydanieMagazyn { wydanie = wydanie };
            form.Show();
            return form;
        }

        /// <summary>PRODUKTY, then the picker's own WYBIERZ on its first row (Pióro, by name order) or on a row that is double-clicked.</summary>
        void Wybierz(int wiersz, bool dwuklik)
        {
            Okna(() => Klik(form, "button6"), (Func<Form, bool>)(f =>
            {
                DataGridView lista = Pole<DataGridView>(f, "dataGridView1");
                lista.CurrentCell = lista.Rows[wiersz].Cells[1];
                if (dwuklik)
                    Wywolaj(f, "dataGridView1_CellDoubleClick", lista, new DataGridViewCellEventArgs(1, wiersz));
                else
                    Klik(f, "button1");
                return true;
            }));
        }

        void Ilosc(int wiersz, object ile)
        {
            DataGridView grid = Pole<DataGridView>(form, "dataGridView1");
            grid.Rows[wiersz].Cells[3].Value = ile;
            // The value is set directly, so the end-of-edit handler is called by hand for the form
            // to check it and redo the totals.
            Wywolaj(form, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(3, wiersz));
        }

        string Wiersz(int wiersz)
        {
            DataGridViewRow r = Pole<DataGridView>(form, "dataGridView1").Rows[wiersz];
            return r.Cells[2].Value + " " + r.Cells[3].Value + " " + r.Cells[6].Value + " " + r.Cells[7].Value;
        }

        Wydruk Wystaw()
        {
            Pole<TextBox>(form, "nazwa").Text = "Firma Kowalski";
            Pole<TextBox>(form, "adres").Text = "Długa 1";
            Wydruk wydruk = new Wydruk();
            CollectionAssert.AreEqual(new[] { "UWAGA" }, Okna(() => Klik(form, "button2"), DialogResult.Yes, (Func<Form, bool>)wydruk.Czytaj));
            return wydruk;
        }

        [Test]
        public void WzIsSavedWithItsLinesLowersTheStockAndPrintsAsWz()
        {
            // A receipt with the same id must not be what the WZ prints.
            Sql("insert into przyjecie(id_przyjecia,id_szkoly,wystawia,dane1,dane2,numer,numerzmaska,data) values(1,1,'','INNY','',1,'',@p0)", DateTime.Today);
            Otworz(true);
            Wybierz(1, true);
            Ilosc(0, "2");
            // 2 × 10.00 = 20.00 net, 23 % VAT 4.60, gross 24.60.
            Assert.AreEqual("Zeszyt 2 4,60 24,60", Wiersz(0));

            var wydruk = Wystaw();

            Assert.IsTrue(form.IsDisposed);
            // First WZ of the month: number 1, shown as 1/month/year.
            Assert.AreEqual("1 1/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " FIRMA KOWALSKI " + DateTime.Today.ToString("yyyy-MM-dd"),
                Skalar("select concat(numer,' ',numerzmaska,' ',upper(dane1),' ',data) from wydanie where id_wydania = 1"));
            Assert.AreEqual("1 ZESZYT 2.00 10.00 23.00", Skalar("select concat(lp,' ',nazwa,' ',ile,' ',netto,' ',vat) from wydaniePozy where id_wydanie = 1"));
            // 5 - 2 = 3 left in stock.
            Assert.AreEqual(3m, Skalar("select magazyn from produkty where nazwa = 'Zeszyt'"));
            CollectionAssert.AreEqual(new[] { " |FIRMA KOWALSKI|DŁUGA 1|" + DateTime.Today.ToShortDateString() + "|1/" + DateTime.Today.Month + "/" + DateTime.Today.Year + "|WZ" },
                wydruk.Wiersze("wydanie"));
            CollectionAssert.AreEqual(new[] { "1|ZESZYT|2,00|24,60" }, wydruk.Wiersze("wdyaniepoz"));
        }

        [Test]
        public void PzIsSavedWithItsLinesRaisesTheStockAndPrintsAsPz()
        {
            Otworz(false);
            Wybierz(0, false);
            // A receipt asks nothing about the stock, refuses a quantity that is not a number, and
            // its totals follow the quantity.
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Ilosc(0, "trzy"), DialogResult.OK));
            Ilosc(0, "3");
            // 3 × 20.00 = 60.00 net, 8 % VAT 4.80, gross 64.80.
            Assert.AreEqual("Pióro 3 4,80 64,80", Wiersz(0));

            var wydruk = Wystaw();

            Assert.AreEqual("1 PIÓRO 3.00 20.00 8.00", Skalar("select concat(lp,' ',nazwa,' ',ile,' ',netto,' ',vat) from przyjeciePozy where id_przyjecia = 1"));
            // A receipt raises the stock: 1 + 3 = 4.
            Assert.AreEqual(4m, Skalar("select magazyn from produkty where nazwa = 'Pióro'"));
            StringAssert.EndsWith("|PZ", wydruk.Wiersze("wydanie")[0]);
            CollectionAssert.AreEqual(new[] { "1|PIÓRO|3,00|64,80" }, wydruk.Wiersze("wdyaniepoz"));
        }

        [Test]
        public void NumberingCountsWithinTheMonthOrWithinTheYear()
        {
            // A day in another month of the current year: February 1 if today is in January, else
            // January 1.
            DateTime inny = new DateTime(DateTime.Today.Year, DateTime.Today.Month == 1 ? 2 : 1, 1);
            Sql("insert into wydanie(id_szkoly,wystawia,dane1,dane2,numer,numerzmaska,data) values(1,'','','',3,'',@p0),(1,'','','',9,'',@p1),(1,'','','',40,'',@p2),(2,'','','',50,'',@p0)",
                DateTime.Today, inny, DateTime.Today.AddYears(-1));
            // Counted within this month and this school: 3 + 1 = 4; the 9 of another month, last
            // year's 40 and school 2's 50 are left out.
            Assert.AreEqual("4", Tekst(Otworz(true), "nr"));
            form.Dispose();
            Properties.Settings.Default.nrwz = "0";
            try
            {
                // With nrwz 0 the count runs over the year: 9 + 1 = 10.
                Assert.AreEqual("10", Tekst(Otworz(true), "nr"));
            }
            finally
            {
                // Restored so that later tests number within the month.
                Properties.Settings.Default.nrwz = "1";
            }
        }

        [Test]
        public void SaveIsRefusedWithAShortNameOrNoLines()
        {
            Otworz(true);
            Pole<TextBox>(form, "nazwa").Text = "Firma";
            // Refused for having no lines.
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Klik(form, "button2"), DialogResult.OK));
            Wybierz(0, false);
            Pole<TextBox>(form, "nazwa").Text = "abc";
            // With a line, a 3-character name is refused.
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Klik(form, "button2"), DialogResult.OK));
            Assert.AreEqual(0L, Skalar("select count(*) from wydanie"));
            Assert.AreEqual(1m, Skalar("select magazyn from produkty where nazwa = 'Pióro'"));
        }

        [Test]
        public void QuantityAboveStockOrNotANumberIsCorrected()
        {
            Otworz(true);
            Wybierz(1, false);
            // Declined: the stock stays as the quantity, and the totals follow it.
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Ilosc(0, "8"), DialogResult.No));
            // 8 is above the stock of 5; declined, the quantity becomes 5: 50.00 net, 11.50 VAT,
            // gross 61.5000.
            Assert.AreEqual("Zeszyt 5,00 11,50 61,5000", Wiersz(0));
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Ilosc(0, "7"), DialogResult.Yes));
            Assert.AreEqual("Zeszyt 7 16,10 86,10", Wiersz(0));
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Ilosc(0, "dwa"), DialogResult.OK));
            // A quantity that is not a number becomes 0.
            Assert.AreEqual("Zeszyt 0 0,00 0,00", Wiersz(0));
        }

        [Test]
        public void PickerClosedWithoutAPickAddsNothing()
        {
            Otworz(true);
            Okna(() => Klik(form, "button6"), (Func<Form, bool>)(f => { f.Close(); return true; }));
            Assert.AreEqual(0, Pole<DataGridView>(form, "dataGridView1").Rows.Count);
        }

        [Test]
        public void CancelAsksOnlyWhenLinesWouldBeLost()
        {
            Otworz(true);
            Wybierz(0, false);
            CollectionAssert.AreEqual(new[] { "UWAGA!" }, Okna(() => Klik(form, "button3"), DialogResult.No));
            Assert.IsFalse(form.IsDisposed);
            Okna(() => Klik(form, "button3"), DialogResult.Yes);
            Assert.IsTrue(form.IsDisposed);
            Otworz(false);
            // With no lines the form closes without asking.
            CollectionAssert.IsEmpty(Okna(() => Klik(form, "button3")));
            Assert.IsTrue(form.IsDisposed);
        }
    }
}
