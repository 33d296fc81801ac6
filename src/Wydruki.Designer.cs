namespace Szkoła
{
    partial class Wydruki
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource6 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource7 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource8 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource9 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource10 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource11 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource12 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource13 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource14 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource15 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource16 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource17 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource18 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource19 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource20 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource21 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource22 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource23 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.planZajecBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.planDaneBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.firmaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baza = new Szkoła.baza();
            this.klientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pozycjeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.razemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kpkwBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.magazynBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.raportinfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.raportpozycjeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.raportRazemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fvBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PlanDaneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PlanZajecBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zalegloscBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zestawienieBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zestawRazemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zmianykursowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ocenyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.obecnoscBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.obecnoscdniBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.harmonogramBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rocznikiBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bazaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baza1 = new Szkoła.baza();
            this.planZajecBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.planDaneBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.wydanieBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.wdyaniepozBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.planZajecBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planDaneBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.razemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkwBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.magazynBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportinfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportpozycjeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportRazemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanDaneBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanZajecBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalegloscBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawienieBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawRazemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmianykursowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocenyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obecnoscBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obecnoscdniBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.harmonogramBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rocznikiBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bazaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baza1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planZajecBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planDaneBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wydanieBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wdyaniepozBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "firma";
            reportDataSource1.Value = this.firmaBindingSource;
            reportDataSource2.Name = "klient";
            reportDataSource2.Value = this.klientBindingSource;
            reportDataSource3.Name = "pozycje";
            reportDataSource3.Value = this.pozycjeBindingSource;
            reportDataSource4.Name = "razem";
            reportDataSource4.Value = this.razemBindingSource;
            reportDataSource5.Name = "kpkw";
            reportDataSource5.Value = this.kpkwBindingSource;
            reportDataSource6.Name = "magazyn";
            reportDataSource6.Value = this.magazynBindingSource;
            reportDataSource7.Name = "raportinfo";
            reportDataSource7.Value = this.raportinfoBindingSource;
            reportDataSource8.Name = "raportpoz";
            reportDataSource8.Value = this.raportpozycjeBindingSource;
            reportDataSource9.Name = "raportrazem";
            reportDataSource9.Value = this.raportRazemBindingSource;
            reportDataSource10.Name = "DataSet1";
            reportDataSource10.Value = this.fvBindingSource;
            reportDataSource11.Name = "dane1";
            reportDataSource11.Value = this.PlanDaneBindingSource;
            reportDataSource12.Name = "plandni1";
            reportDataSource12.Value = this.PlanZajecBindingSource;
            reportDataSource13.Name = "zaleglosc";
            reportDataSource13.Value = this.zalegloscBindingSource;
            reportDataSource14.Name = "zestawienie";
            reportDataSource14.Value = this.zestawienieBindingSource;
            reportDataSource15.Name = "zestawRazem";
            reportDataSource15.Value = this.zestawRazemBindingSource;
            reportDataSource16.Name = "zmianykursow";
            reportDataSource16.Value = this.zmianykursowBindingSource;
            reportDataSource17.Name = "oceny";
            reportDataSource17.Value = this.ocenyBindingSource;
            reportDataSource18.Name = "obecnosc";
            reportDataSource18.Value = this.obecnoscBindingSource;
            reportDataSource19.Name = "obecnoscdni";
            reportDataSource19.Value = this.obecnoscdniBindingSource;
            reportDataSource20.Name = "harmonogram";
            reportDataSource20.Value = this.harmonogramBindingSource;
            reportDataSource21.Name = "roczniki";
            reportDataSource21.Value = this.rocznikiBindingSource;
            reportDataSource22.Name = "wydanie";
            reportDataSource22.Value = this.wydanieBindingSource;
            reportDataSource23.Name = "wydaniepoz";
            reportDataSource23.Value = this.wdyaniepozBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource5);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource6);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource7);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource8);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource9);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource10);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource11);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource12);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource13);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource14);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource15);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource16);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource17);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource18);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource19);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource20);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource21);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource22);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource23);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Szkoła.Report1.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(986, 461);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.Load += new System.EventHandler(this.reportViewer1_Load);
            // 
            // planZajecBindingSource1
            // 
            this.planZajecBindingSource1.DataSource = this.bazaBindingSource;
            this.planZajecBindingSource1.Position = 0;
            // 
            // planDaneBindingSource1
            // 
            this.planDaneBindingSource1.DataSource = this.bazaBindingSource;
            this.planDaneBindingSource1.Position = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // firmaBindingSource
            // 
            this.firmaBindingSource.DataMember = "firma";
            this.firmaBindingSource.DataSource = this.baza;
            // 
            // baza
            // 
            this.baza.DataSetName = "baza";
            this.baza.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // klientBindingSource
            // 
            this.klientBindingSource.DataMember = "klient";
            this.klientBindingSource.DataSource = this.baza;
            // 
            // pozycjeBindingSource
            // 
            this.pozycjeBindingSource.DataMember = "pozycje";
            this.pozycjeBindingSource.DataSource = this.baza;
            // 
            // razemBindingSource
            // 
            this.razemBindingSource.DataMember = "razem";
            this.razemBindingSource.DataSource = this.baza;
            // 
            // kpkwBindingSource
            // 
            this.kpkwBindingSource.DataMember = "kpkw";
            this.kpkwBindingSource.DataSource = this.baza;
            // 
            // magazynBindingSource
            // 
            this.magazynBindingSource.DataMember = "magazyn";
            this.magazynBindingSource.DataSource = this.baza;
            // 
            // raportinfoBindingSource
            // 
            this.raportinfoBindingSource.DataMember = "raportinfo";
            this.raportinfoBindingSource.DataSource = this.baza;
            // 
            // raportpozycjeBindingSource
            // 
            this.raportpozycjeBindingSource.DataMember = "raportpozycje";
            this.raportpozycjeBindingSource.DataSource = this.baza;
            // 
            // raportRazemBindingSource
            // 
            this.raportRazemBindingSource.DataMember = "raportRazem";
            this.raportRazemBindingSource.DataSource = this.baza;
            // 
            // fvBindingSource
            // 
            this.fvBindingSource.DataMember = "fv";
            this.fvBindingSource.DataSource = this.baza;
            // 
            // PlanDaneBindingSource
            // 
            this.PlanDaneBindingSource.DataMember = "PlanDane";
            this.PlanDaneBindingSource.DataSource = this.baza;
            // 
            // PlanZajecBindingSource
            // 
            this.PlanZajecBindingSource.DataMember = "PlanZajec";
            this.PlanZajecBindingSource.DataSource = this.baza;
            // 
            // zalegloscBindingSource
            // 
            this.zalegloscBindingSource.DataMember = "zaleglosc";
            this.zalegloscBindingSource.DataSource = this.baza;
            // 
            // zestawienieBindingSource
            // 
            this.zestawienieBindingSource.DataMember = "zestawienie";
            this.zestawienieBindingSource.DataSource = this.baza;
            // 
            // zestawRazemBindingSource
            // 
            this.zestawRazemBindingSource.DataMember = "zestawRazem";
            this.zestawRazemBindingSource.DataSource = this.baza;
            // 
            // zmianykursowBindingSource
            // 
            this.zmianykursowBindingSource.DataMember = "zmianykursow";
            this.zmianykursowBindingSource.DataSource = this.baza;
            // 
            // ocenyBindingSource
            // 
            this.ocenyBindingSource.DataMember = "oceny";
            this.ocenyBindingSource.DataSource = this.baza;
            // 
            // obecnoscBindingSource
            // 
            this.obecnoscBindingSource.DataMember = "obecnosc";
            this.obecnoscBindingSource.DataSource = this.baza;
            // 
            // obecnoscdniBindingSource
            // 
            this.obecnoscdniBindingSource.DataMember = "obecnoscdni";
            this.obecnoscdniBindingSource.DataSource = this.baza;
            // 
            // harmonogramBindingSource
            // 
            this.harmonogramBindingSource.DataMember = "harmonogram";
            this.harmonogramBindingSource.DataSource = this.baza;
            // 
            // rocznikiBindingSource
            // 
            this.rocznikiBindingSource.DataMember = "roczniki";
            this.rocznikiBindingSource.DataSource = this.baza;
            // 
            // bazaBindingSource
            // 
            this.bazaBindingSource.DataSource = this.baza;
            this.bazaBindingSource.Position = 0;
            // 
            // baza1
            // 
            this.baza1.DataSetName = "baza";
            this.baza1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // planZajecBindingSource2
            // 
            this.planZajecBindingSource2.DataSource = this.baza;
            this.planZajecBindingSource2.Position = 0;
            // 
            // planDaneBindingSource2
            // 
            this.planDaneBindingSource2.DataSource = this.baza;
            this.planDaneBindingSource2.Position = 0;
            // 
            // wydanieBindingSource
            // 
            this.wydanieBindingSource.DataMember = "wydanie";
            this.wydanieBindingSource.DataSource = this.baza;
            // 
            // wdyaniepozBindingSource
            // 
            this.wdyaniepozBindingSource.DataMember = "wdyaniepoz";
            this.wdyaniepozBindingSource.DataSource = this.baza;
            // 
            // Wydruki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 461);
            this.Controls.Add(this.reportViewer1);
            this.Name = "Wydruki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wydruki";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wydruki_FormClosing);
            this.Load += new System.EventHandler(this.Wydruki_Load);
            ((System.ComponentModel.ISupportInitialize)(this.planZajecBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planDaneBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.razemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkwBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.magazynBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportinfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportpozycjeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportRazemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanDaneBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanZajecBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalegloscBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawienieBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zestawRazemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmianykursowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocenyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obecnoscBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obecnoscdniBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.harmonogramBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rocznikiBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bazaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baza1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planZajecBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planDaneBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wydanieBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wdyaniepozBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource fvBindingSource;
        private baza baza;
        private System.Windows.Forms.BindingSource firmaBindingSource;
        private System.Windows.Forms.BindingSource klientBindingSource;
        private System.Windows.Forms.BindingSource pozycjeBindingSource;
        private System.Windows.Forms.BindingSource razemBindingSource;
        private System.Windows.Forms.BindingSource kpkwBindingSource;
        private System.Windows.Forms.BindingSource magazynBindingSource;
        private System.Windows.Forms.BindingSource raportinfoBindingSource;
        private System.Windows.Forms.BindingSource raportpozycjeBindingSource;
        private System.Windows.Forms.BindingSource raportRazemBindingSource;
        private System.Windows.Forms.BindingSource bazaBindingSource;
        private baza baza1;
        private System.Windows.Forms.BindingSource planZajecBindingSource1;
        private System.Windows.Forms.BindingSource planDaneBindingSource1;
        private System.Windows.Forms.BindingSource PlanZajecBindingSource;
        private System.Windows.Forms.BindingSource PlanDaneBindingSource;
        private System.Windows.Forms.BindingSource planZajecBindingSource2;
        private System.Windows.Forms.BindingSource planDaneBindingSource2;
        private System.Windows.Forms.BindingSource zalegloscBindingSource;
        private System.Windows.Forms.BindingSource zestawienieBindingSource;
        private System.Windows.Forms.BindingSource zestawRazemBindingSource;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.BindingSource zmianykursowBindingSource;
        private System.Windows.Forms.BindingSource ocenyBindingSource;
        private System.Windows.Forms.BindingSource obecnoscBindingSource;
        private System.Windows.Forms.BindingSource obecnoscdniBindingSource;
        private System.Windows.Forms.BindingSource harmonogramBindingSource;
        private System.Windows.Forms.BindingSource rocznikiBindingSource;
        private System.Windows.Forms.BindingSource wydanieBindingSource;
        private System.Windows.Forms.BindingSource wdyaniepozBindingSource;
    }
}
