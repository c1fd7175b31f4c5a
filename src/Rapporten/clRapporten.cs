/*
 * Builds the title area of a FastReport report inside the page-header band named by
 * pubPageHeaderName. The caller sets the public properties first, then calls
 * BelvoBexRapportHeaderIntern, which sizes the band and removes earlier items named
 * ZendatixObject. It then adds a title line, an optional period line and an optional logo. The
 * logo comes from a cached file under ApplicationData, downloaded once from the LogoUrl setting.
 * pubPeriodeAanduiding is rewritten in place on each call that shows a period.
 */
using FastReport;
using FastReport.Utils;
using BelvoBex;
using BelvoBex.Rapporten;
using MisaRelatieBeheer;
using ScriptaUtil;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BelvoBex.Rapporten
{
    public class clRapporten
    {
        public string pubHeaderRapportTitel { get; set; } = "Rapport titel nog niet ingesteld";
        public string pubPageHeaderName { get; set; } = "PageHeader1";
        /// <summary>
        /// -1 means unset. A Vanaf above -1 adds the period line, and a TM above -1 adds an end
        /// value to it; a TM without a Vanaf is ignored.
        /// </summary>
        public int pubPeriodeVanaf { get; set; } = -1;
        public int pubPeriodeTM { get; set; } = -1;
        public string pubPeriodeAanduiding = "";
        /// <summary>
        /// Multiplied by Units.Centimeters when applied, so the default of 2 gives a 2 cm band,
        /// which holds the two 1 cm text lines and the 2 cm high logo.
        /// </summary>
        public float pubPageHeaderHeightCentimeters { get; set; } = 2f;

        public clRapporten()
        {
        }

        public void BelvoBexRapportHeaderIntern(Report rptStandaard, bool LogoOpnemen = true)
        {
            // The cast requires the named object to be a PageHeaderBand. If no object has that
            // name, the method returns without changing the report, and only Scripta staff get a
            // message.
            PageHeaderBand Rapportfrx = (PageHeaderBand)rptStandaard.FindObject(pubPageHeaderName);
            if (Rapportfrx == null)
            {
                if (Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geprobeerd wordt " + pubPageHeaderName +  " aan te spreken in rapport " + rptStandaard.Name + " om ZendatixPageHeader te zetten, maar die bestaat niet", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                }
                return;
            }
            Rapportfrx.Height = Units.Centimeters * pubPageHeaderHeightCentimeters;
            // Earlier header objects all carry the name ZendatixObject and are removed first, so
            // repeated calls do not stack them; i is stepped back because Delete shifts the list.
            for (int i = 0; i < Rapportfrx.Objects.Count; i++)
            {
                if (Rapportfrx.Objects[i].Name == "ZendatixObject")
                {
                    Rapportfrx.Objects[i].Delete();
                    i--;
                }
            }
            float ptVoetRegel = Units.Centimeters * 1f;
            float ptVoetBreedte = Units.Centimeters * 10f;
            TextObject Rapportfrxtype = new TextObject();
            Rapportfrxtype.Name = "ZendatixObject";
            Rapportfrxtype.Text = pubHeaderRapportTitel;
            Rapportfrxtype.Font = new Font("Arial", 14f);
            Rapportfrxtype.Bounds = new RectangleF(0f * ptVoetRegel, 0f * ptVoetRegel, ptVoetBreedte, ptVoetRegel);
            Rapportfrx.Objects.Add(Rapportfrxtype);
            if (pubPeriodeVanaf > -1)
            {
                if (pubPeriodeAanduiding != "")
                {
                    // Trimming before adding one space gives the same result on repeated calls.
                    // With Aanduiding "week", Vanaf 3 and TM 7 the text becomes "Periode vanaf
                    // week 3 tm week 7"; with an empty Aanduiding it becomes "Periode vanaf 3 tm
                    // 7".
                    pubPeriodeAanduiding = pubPeriodeAanduiding.Trim() + " ";
                }
                TextObject Rapportfrxperiode = new TextObject();
                Rapportfrxperiode.Name = "ZendatixObject";
                string pubPeriodeString = "Periode vanaf " + pubPeriodeAanduiding + pubPeriodeVanaf.ToString();
                if (pubPeriodeTM > -1)
                {
                    pubPeriodeString = pubPeriodeString + " tm " + pubPeriodeAanduiding + pubPeriodeTM.ToString();
                }
                Rapportfrxperiode.Text = pubPeriodeString;
                Rapportfrxperiode.Bounds = new RectangleF(0f * ptVoetRegel, 1f * ptVoetRegel, ptVoetBreedte, ptVoetRegel);
                Rapportfrx.Objects.Add(Rapportfrxperiode);
            }


            // The logo is downloaded only when this file is missing; afterwards the cached copy is
            // used. The address is the appSetting LogoUrl; without it no logo is downloaded.
            string mRandom = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"BelvoBex\DrameviaLogo.png");
            FileInfo myFile = new FileInfo(mRandom);
            string LogoUrl = System.Configuration.ConfigurationManager.AppSettings["LogoUrl"] ?? "";
            if (!myFile.Exists && LogoUrl != "") // -> Downloaden en lokaal opstellen
            {
                // Called with the folder part of the logo path before DownloadFile writes into
                // that folder.
                Computer.BestaatMyFiles(mRandom.ExtractDirnaam(), "Niet aan kunnen maken");
                WebClient wc = new WebClient();
                try
                {
                    wc.DownloadFile(LogoUrl, mRandom);
                }
                catch(Exception ex) 
                {
                    // A failed download does not stop the header. Building continues, and the logo
                    // is added below only if the file exists at that point.
                    if (Program.ScriptaMedewerker)
                    {
                        ScriptaMessageBoxNew.Show("Foutmelding downloaden DrameviaLogo\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                    }
                }
            }
            // FileInfo caches Exists from its first check, so without Refresh a file that was just
            // downloaded would still be reported as missing.
            myFile.Refresh();
            if (myFile.Exists)
            {
                // With LogoOpnemen false the logo is still downloaded and cached, but it is not
                // placed in the report.
                if (LogoOpnemen)
                {
                    PictureObject aTop = new PictureObject();
                    aTop.ImageLocation = mRandom;
                    // The logo is placed 14 cm from the left edge, to the right of the 10 cm wide
                    // text lines, and is 5 cm wide and 2 cm high.
                    aTop.Bounds = new RectangleF(ptVoetRegel * 14f, 0f, ptVoetRegel * 5f, ptVoetRegel * 2f);
                    Rapportfrx.Objects.Add(aTop);
                }
            }

        }

    }
}
