using System;
using System.Windows.Forms;
using NUnit.Framework;
using static Szkoła.Tests.Pomoc;

namespace Szkoła.Tests
{
    public class StartTests
    {
        [Test]
        public void WydanieMagazynOpensWithTheNextWzNumberOfThisMonth()
        {
            Wyczysc("wydanie");
            Sql("insert into wydanie(id_szkoly,wystawia,dane1,dane2,numer,numerzmaska,data) values(1,'','','',7,'',@p0)", DateTime.Today);
            string numer = null;
            Okna(() => Program.Main(new[] { "WydanieMagazyn", "wydanie=true" }), (Func<Form, bool>)(f =>
            {
                numer = Tekst(f, "nr") + " " + Tekst(f, "nrzmaska");
                f.Close();
                return true;
            }));
            Assert.AreEqual("8 8/" + DateTime.Today.Month + "/" + DateTime.Today.Year, numer);
        }
    }
}
