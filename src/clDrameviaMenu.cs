/*
 * Builds the application's main menu strip and holds the click handlers behind its items. MakeMenu
 * adds the top-level menus in a fixed sequence and hands several of them to MaakMenu* helpers.
 * Most items appear only when Program.ScriptaMedewerker is true or a clBevoegdheden lookup for
 * Program.Gebruiker succeeds, and a few also depend on columns in the first row of
 * Program.dtVestiging. Nearly every handler creates a form, sets some pub* properties on it and
 * passes it to clMisaUtil.FormulierOpTabblad; the rest use Show or ShowDialog, show a message or
 * call a library routine. The purchase-invoice handlers share two static fields,
 * GebruikStandaardJaar and frmBIFFacturenZonderLocatie, which carry a chosen year and a form whose
 * scan folder is written back when it closes.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;

using static BelvoBex.clMisaData;
using static System.Convert;

using System.Windows.Forms;
using BIFFacturen;
using System.Drawing;
using System.Management.Automation;

using static BelvoBex.clMisaUtil;
using PDFRapport;
using ScriptaUtil;
using ScriptaAV2018;
using System.Threading.Tasks;

namespace BelvoBex
{
    static partial class clDrameviaMenu
    {
        /// <summary>
        /// Builds the complete main menu strip for the signed-in user. Top-level menus appear left
        /// to right in the order they are added below, so moving a block moves the menu.
        /// Program.ZendatixMedewerker short-circuits every permission check, so such a user gets
        /// every item without any permission lookup.
        /// </summary>
        public static async Task<MenuStrip> MakeMenu()
        {
            // make a menu for everyone: bestand, uren, afsluiten
            MenuStrip msAlgemeen = new MenuStrip {ShowItemToolTips = true};

            // menu Bestand
            ToolStripMenuItem tsmBestand = new ToolStripMenuItem("&Bestand");
            // Items.Add appends, so Bestand becomes the leftmost entry. The ampersand in
            // "&Bestand" makes B the Alt access key; the same device gives Uren, Word, Beheer (e),
            // Instellingen, Rapporten, AccountView and Applicatie (t) their keys, so two menus
            // given the same marked letter would compete for it.
            msAlgemeen.Items.Add(tsmBestand);

            // Sluit formulier acts on the form hosted on the container's selected tab (see
            // tsmSluitFormulier_Click). Forms opened with Show or ShowDialog by some handlers
            // below are not on a tab and cannot be closed this way.
            ToolStripMenuItem tsmSluitFormulier = new ToolStripMenuItem("Sluit formulier");
            tsmSluitFormulier.ToolTipText = "Sluit het huidige actieve formulier (ctrl + shift + e)";
            // Keys values are flags combined with |, so the order of Control, Shift and E does not
            // matter; the Uren invoeren item lists U first with the same effect.
            tsmSluitFormulier.ShortcutKeys = Keys.Control | Keys.Shift | Keys.E;

            tsmBestand.DropDownItems.Add(tsmSluitFormulier);
            // Wiring Click after adding the item to the dropdown makes no difference; the Click
            // wiring of several items below comes before their Add.
            tsmSluitFormulier.Click += new EventHandler(tsmSluitFormulier_Click);

            // Afsluiten ends the whole application through Application.Exit, not just the current
            // tab. Its Ctrl+Shift+X has to stay distinct from the Ctrl+Shift+E of Sluit formulier,
            // which closes one form only.
            ToolStripMenuItem tsmAfsluiten = new ToolStripMenuItem("Afsluiten");
            tsmAfsluiten.ToolTipText = "Afsluiten BelvoBex";
            tsmAfsluiten.ShortcutKeys = Keys.Control | Keys.Shift | Keys.X;

            tsmBestand.DropDownItems.Add(tsmAfsluiten);
            tsmAfsluiten.Click += new EventHandler(tsmAfsluiten_Click);

           

            // Uren, like Bestand and Help, is added with no permission or branch check, so every
            // signed-in user gets it and both of its items.
            ToolStripMenuItem tsmUren = new ToolStripMenuItem("&Uren");
            msAlgemeen.Items.Add(tsmUren);

            // Ctrl+Shift+U opens the week selection for hour entry from anywhere the menu strip
            // handles shortcuts.
            ToolStripMenuItem tsmUrenInvoeren = new ToolStripMenuItem("Uren invoeren");
            tsmUrenInvoeren.ShortcutKeys = Keys.U | Keys.Shift | Keys.Control;
            tsmUrenInvoeren.ToolTipText = "Voer de gewerkte uren per week in";
            tsmUren.DropDownItems.Add(tsmUrenInvoeren);
            tsmUrenInvoeren.Click += new EventHandler(tsmUrenInvoeren_Click);

            // This leave overview is open to everyone. The per-employee leave maintenance under
            // Beheer > Medewerkers is a separate form gated on BEHMEDVER.
            ToolStripMenuItem tsmOverzichtVerlofEnSaldo = new ToolStripMenuItem("Verlof overzicht");
            tsmOverzichtVerlofEnSaldo.ToolTipText = "Overzicht opgenomen verlof en saldo";
            tsmUren.DropDownItems.Add(tsmOverzichtVerlofEnSaldo);
            tsmOverzichtVerlofEnSaldo.Click += new EventHandler(TsmVerlofOverzicht_Click);

            // The branch data must already hold at least one row, because Rows[0] is read
            // directly. Convert.ToBoolean throws on DBNull, so a branch row with an empty
            // ProjectActies value throws out of MakeMenu and no strip is returned. No permission
            // code is checked here: every user of a branch with the flag on gets the item.
            if (Convert.ToBoolean(Program.dtVestiging.Rows[0]["ProjectActies"]))
            {
                // A top-level item with no dropdown. Clicking it raises Click directly and opens
                // the project actions overview on a tab.
                ToolStripMenuItem tsm_PA = new ToolStripMenuItem("ProjectActies");
                tsm_PA.ToolTipText = "Overzicht en beheer lopende acties projecten";
                msAlgemeen.Items.Add(tsm_PA);
                tsm_PA.Click += new EventHandler(TsmProjectActies_Click);
            }

            // Two gates apply here: the branch must have the module switched on, and then the user
            // needs PROJACT (or must be a Zendatix employee).
            if (Convert.ToBoolean(Program.dtVestiging.Rows[0]["ProjectActiviteit"]))
            {
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("PROJACT", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmProject360 = new ToolStripMenuItem("&ProjectActiviteit");
                    tsmProject360.ToolTipText = "Overzicht en bijwerken activiteiten projecten";
                    msAlgemeen.Items.Add(tsmProject360);
                    tsmProject360.Click += new EventHandler(TsmProjectActiviteit_Click);
                
                }
            }

            // Relatiebeheer is only considered for Zendatix employees. The MRB permissions checked
            // inside it never reach other users.
            if (Program.ScriptaMedewerker) await MaakMenuRelatieBeheer(msAlgemeen);
            // Each helper is awaited before the next one starts, so Relatiebeheer, LinkedIn,
            // Factureren, MaakMenuTORRORO's menu and SharePoint land on the strip in this order,
            // however long each permission lookup takes.
            await MaakMenuLinkedIn(msAlgemeen);
            await MaakMenuFactureren(msAlgemeen);
            await MaakMenuTORRORO(msAlgemeen);
            await MaakMenuSharePoint(msAlgemeen);

            //Menu Word
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("WORD", Program.Gebruiker))
            {
                // Word is added as soon as the WORD category passes, before its only item is
                // checked. A user with the category but without WORDLIST therefore sees an empty
                // Word menu. Beheer avoids this with its MenuItemsBeheer flag.
                ToolStripMenuItem tsmWordMenu = new ToolStripMenuItem("&Word");
                tsmWordMenu.ToolTipText = "Wijzig metagegevens van Word documenten";
                msAlgemeen.Items.Add(tsmWordMenu);

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("WORDLIST", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmWordList = new ToolStripMenuItem("Lijst");
                    tsmWordList.ToolTipText = "Haal selectie van Word documenten op en toon metagegevens";
                    tsmWordMenu.DropDownItems.Add(tsmWordList);
                    tsmWordList.Click += new EventHandler(TsmWordList_Click);
                }


            }

            // Menu beheer
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("BEH", Program.Gebruiker))
            {
                // The Beheer item is created up front but only attached at the end of this block,
                // once MenuItemsBeheer shows that at least one child was added.
                ToolStripMenuItem tsmBeheerMenu = new ToolStripMenuItem("B&eheer");
                // Every gated item in this block sets the flag, including those nested in the
                // Medewerkers and Stamgegevens submenus. It stays false when the BEH category
                // passes but none of the item codes do, and Beheer is then left off the strip.
                bool MenuItemsBeheer = false;

                // Each Beheer item has its own code and the codes are independent. Example:
                // BEHPROJ granted and BEHPROD refused gives Projecten but not the list of projects
                // without a productgroup.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHPROD", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmProjectenProductGroep = new ToolStripMenuItem("Projecten - Productgroep");
                    tsmProjectenProductGroep.ToolTipText = "Toon projecten zonder productgroep";
                    tsmBeheerMenu.DropDownItems.Add(tsmProjectenProductGroep);
                    tsmProjectenProductGroep.Click += new EventHandler(tsmProjectenProductGroep_Click);
                    MenuItemsBeheer = true;
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHPROJ", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmProjecten = new ToolStripMenuItem("Projecten");
                    tsmProjecten.ToolTipText = "Overzicht projecten";
                    tsmBeheerMenu.DropDownItems.Add(tsmProjecten);
                    tsmProjecten.Click += new EventHandler(tsmProjecten_Click);
                    MenuItemsBeheer = true;
                }

                // BEHUURW opens the week generator. Its tooltip ties those weeks to what Uren
                // invoeren offers, so this item matters to every user's hour entry.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHUURW", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmGenereerUurweken = new ToolStripMenuItem("Genereer uurweken");
                    tsmGenereerUurweken.ToolTipText = "Stel weken beschikbaar voor ureninvoer door medewerkers";
                    tsmBeheerMenu.DropDownItems.Add(tsmGenereerUurweken);
                    tsmGenereerUurweken.Click += new EventHandler(tsmGenereerUurweken_Click);
                    MenuItemsBeheer = true;
                }

                // BEHGEBR opens user maintenance, the screen the Ververs menu tooltip refers to
                // when permissions change. Changes made there reach this strip only after a
                // rebuild.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHGEBR", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmGebruikers = new ToolStripMenuItem("Gebruikers");
                    tsmGebruikers.ToolTipText = "Onderhouden gebruikers en hun bevoegdheden";
                    tsmBeheerMenu.DropDownItems.Add(tsmGebruikers);
                    tsmGebruikers.Click += new EventHandler(tsmGebruikers_Click);
                    MenuItemsBeheer = true;
                }

                // The Medewerkers submenu needs BEHMED or BEHMEDVER. When BEHMED passes, the ||
                // chain never awaits the BEHMEDVER lookup. Example: BEHMED refused and BEHMEDVER
                // granted gives a submenu holding Verlof, plus Compensatieuren only if BEHCOMP is
                // also granted. A user with only BEHCOMP never reaches the Compensatieuren check,
                // because that code does not open this outer gate.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHMED", Program.Gebruiker)
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHMEDVER", Program.Gebruiker))
                {
                    // The submenu and its first child both carry the text Medewerkers; only the
                    // child has a Click handler.
                    ToolStripMenuItem tsmSubMenuMedewerker = new ToolStripMenuItem("Medewerkers");
                    tsmSubMenuMedewerker.ToolTipText = "submenu medewerkers";
                    tsmBeheerMenu.DropDownItems.Add(tsmSubMenuMedewerker);

                    // BEHMED is looked up again here. A user who passed the outer gate through
                    // BEHMEDVER alone gets no employee maintenance item.
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHMED", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMedewerkers = new ToolStripMenuItem("Medewerkers");
                        tsmMedewerkers.ToolTipText = "Onderhouden medewerkers";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmMedewerkers);
                        tsmMedewerkers.Click += new EventHandler(tsmMedewerkers_Click);
                        MenuItemsBeheer = true;
                    }

                    // Nested under the BEHMED/BEHMEDVER gate, so BEHCOMP adds Compensatieuren only
                    // for users who already pass that gate.
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHCOMP", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmCompensatieUren = new ToolStripMenuItem("Compensatieuren");
                        tsmCompensatieUren.ToolTipText = "Onderhouden compensatie uren medewerkers";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmCompensatieUren);
                        tsmCompensatieUren.Click += new EventHandler(TsmCompensatieUren_Click);
                        MenuItemsBeheer = true;
                    }

                    // BEHMEDVER is asked again, so a user admitted through BEHMED alone does not
                    // get the leave maintenance item.
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHMEDVER", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMedewerkersVerlof = new ToolStripMenuItem("Verlof");
                        tsmMedewerkersVerlof.ToolTipText = "Onderhouden verlof per medewerker";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmMedewerkersVerlof);
                        tsmMedewerkersVerlof.Click += new EventHandler(TsmMedewerkersVerlof_Click);
                        MenuItemsBeheer = true;
                    }

                }

                // This Vestiging item always edits the branch in Program.Vestiging (see
                // TsmVestigingGebruiker_Click1). Editing another branch is only possible through
                // Vestigingen in the Applicatie menu.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHVEST", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmVestiging = new ToolStripMenuItem("Vestiging");
                    tsmVestiging.ToolTipText = "Onderhouden stamgegevens vestiging";
                    tsmBeheerMenu.DropDownItems.Add(tsmVestiging);
                    tsmVestiging.Click += new EventHandler(TsmVestigingGebruiker_Click1);
                    MenuItemsBeheer = true;
                }

                // MenuItemsBeheer is set before any child exists because Adviessoorten,
                // ProjectTypes, Productgroepen and Uursoorten are added inside this block without
                // further checks. Once BEHSTAM passes, the Stamgegevens submenu is therefore never
                // empty.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHSTAM", Program.Gebruiker))
                {
                    MenuItemsBeheer = true;

                    ToolStripMenuItem tsmSubMenuMedewerker = new ToolStripMenuItem("Stamgegevens");
                    tsmSubMenuMedewerker.ToolTipText = "Stamgegevens zoals uursoorten en productgroepen";
                    tsmBeheerMenu.DropDownItems.Add(tsmSubMenuMedewerker);

                    // Adviessoorten, like the other unconditional items here, needs only BEHSTAM.
                    ToolStripMenuItem tsmAdviesSoorten = new ToolStripMenuItem("Adviessoorten");
                    tsmAdviesSoorten.ToolTipText = "Onderhouden en aanmaken adviessoorten";
                    tsmSubMenuMedewerker.DropDownItems.Add(tsmAdviesSoorten);
                    tsmAdviesSoorten.Click += new EventHandler(tsmAdviesSoorten_Click);

                    // The two status items follow the same branch columns as the top-level
                    // ProjectActies and ProjectActiviteit menus, so a branch without a module also
                    // loses that module's status maintenance. The same DBNull rule as above
                    // applies: an empty column throws.
                    if (Convert.ToBoolean(Program.dtVestiging.Rows[0]["ProjectActies"]))
                    {
                        ToolStripMenuItem tsmProjectActieStatus = new ToolStripMenuItem("ProjectActie status");
                        tsmProjectActieStatus.ToolTipText = "Onderhouden statussen projectacties";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmProjectActieStatus);
                        tsmProjectActieStatus.Click += new EventHandler(TsmProjectActieStatus_Click);
                    }

                    if (Convert.ToBoolean(Program.dtVestiging.Rows[0]["ProjectActiviteit"]))
                    {
                        ToolStripMenuItem tsmProjectActiviteitStatus = new ToolStripMenuItem("ProjectActiviteit Status");
                        tsmProjectActiviteitStatus.ToolTipText = "Onderhouden statussen projectactiviteiten";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmProjectActiviteitStatus);
                        tsmProjectActiviteitStatus.Click += new EventHandler(TsmProjectActiviteitStatus_Click);

                    }



                    // This item only opens a message; project types are maintained under
                    // Applicatie, which only Zendatix employees get.
                    ToolStripMenuItem tsmProjectTypeStam = new ToolStripMenuItem("ProjectTypes");
                    tsmProjectTypeStam.ToolTipText = "ProjectTypes worden vanuit het menu Applicatie onderhouden, vraag Zendatix Consultancy";
                    tsmSubMenuMedewerker.DropDownItems.Add(tsmProjectTypeStam);
                    tsmProjectTypeStam.Click += new EventHandler(tsmProjectTypesStam_Click);

                    // Productgroepen maintains the groups whose absence on projects the BEHPROD
                    // item in Beheer lists.
                    ToolStripMenuItem tsmProductGroepen = new ToolStripMenuItem("Productgroepen");
                    tsmProductGroepen.ToolTipText = "Onderhouden en aanmaken Productgroepen";
                    tsmSubMenuMedewerker.DropDownItems.Add(tsmProductGroepen);
                    tsmProductGroepen.Click += new EventHandler(tsmProductGroep_Click);

                    // The editable hour type list. The Help menu opens the same form type in
                    // read-only mode for everyone (see tsmUursoortenHelp_Click).
                    ToolStripMenuItem tsmUursoorten = new ToolStripMenuItem("Uursoorten");
                    tsmUursoorten.ToolTipText = "Onderhouden en aanmaken uursoorten";
                    tsmSubMenuMedewerker.DropDownItems.Add(tsmUursoorten);
                    tsmUursoorten.Click += new EventHandler(tsmUursoorten_Click);

                    // Uurtarieven needs BEHTAR on top of BEHSTAM. A user with BEHTAR alone sees
                    // nothing, since this check sits inside the BEHSTAM block.
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHTAR", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmUurTarieven = new ToolStripMenuItem("Uurtarieven");
                        tsmUurTarieven.ToolTipText = "Onderhouden tarieven per medewerker";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmUurTarieven);
                        tsmUurTarieven.Click += new EventHandler(tsmUurTarieven_Click);
                    }
                    

                    // One code, BEHVERV, unlocks both Vervoerswijzen and Kilometers.
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("BEHVERV", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmVervoersWijze = new ToolStripMenuItem("Vervoerswijzen");
                        tsmVervoersWijze.ToolTipText = "Onderhouden vervoerswijzen";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmVervoersWijze);
                        tsmVervoersWijze.Click += new EventHandler(TsmVervoerswijzen_Click);

                        ToolStripMenuItem tsmKilometers = new ToolStripMenuItem("Kilometers");
                        tsmKilometers.ToolTipText = "Bekijken en wijzigen kilometerdefinities";
                        tsmSubMenuMedewerker.DropDownItems.Add(tsmKilometers);
                        tsmKilometers.Click += new EventHandler(TsmKilometers_Click);
                    }

                }


                // Nothing else is added to the strip while this block runs, so attaching Beheer
                // last still puts it directly after Word.
                if (MenuItemsBeheer) msAlgemeen.Items.Add(tsmBeheerMenu);
            }

            // menu INSTELLINGEN
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("INS", Program.Gebruiker))
            {
                // Instellingen is added before its items are checked, so with the INS category but
                // neither INSPERS nor INSCOMP it shows as an empty menu.
                ToolStripMenuItem tsmInstellingenMenu = new ToolStripMenuItem("&Instellingen");
                msAlgemeen.Items.Add(tsmInstellingenMenu);

                // INSPERS and INSCOMP are checked separately. Both handlers put their form on a
                // tab captioned Instellingen, so the caption alone does not tell personal from
                // computer settings.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("INSPERS", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmInstellingenPersoonlijk = new ToolStripMenuItem("Persoonlijk");
                    tsmInstellingenPersoonlijk.ToolTipText = "Persoonlijke instellingen";
                    tsmInstellingenMenu.DropDownItems.Add(tsmInstellingenPersoonlijk);
                    tsmInstellingenPersoonlijk.Click += new EventHandler(tsmInstellingenPersoonlijk_Click);

                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("INSCOMP", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmInstellingenComputer = new ToolStripMenuItem("Computer");
                    tsmInstellingenComputer.ToolTipText = "Instellingen voor deze computer";
                    tsmInstellingenMenu.DropDownItems.Add(tsmInstellingenComputer);
                    tsmInstellingenComputer.Click += new EventHandler(TsmInstellingenComputer_Click);
                }

                
            }

            // MaakMenuAccountView is awaited, including its database query for pending concept
            // invoices, before Rapporten is started.
            await MaakMenuAccountView(msAlgemeen);
            // MaakMenuRapportage is async void and is not awaited. It returns at its first
            // incomplete await, so for non-Zendatix users Rapporten may be added after Applicatie
            // or Help, and its items may still be arriving after MakeMenu has returned.
            MaakMenuRapportage(msAlgemeen);

          
            // Only Zendatix employees get the Applicatie menu and the width setting that follows.
            if (Program.ScriptaMedewerker)
            {
                // MaakMenuApplicatie is synchronous and its returned item is not used here.
                // Running it before Help keeps Applicatie to the left of Help.
                MaakMenuApplicatie(msAlgemeen);
                Program.ScriptaBreedte = -1;
            }

            


            // menu Help
            ToolStripMenuItem tsmHelp = new ToolStripMenuItem("&Help");
            // Help is added for every user with no permission check. None of its items is gated
            // either.
            msAlgemeen.Items.Add(tsmHelp);

            ToolStripMenuItem tsmUursoortenHelp = new ToolStripMenuItem("Uursoorten");
            tsmUursoortenHelp.ToolTipText = "Informatie over uursoorten";
            tsmHelp.DropDownItems.Add(tsmUursoortenHelp);
            tsmUursoortenHelp.Click += new EventHandler(tsmUursoortenHelp_Click);

            // Each click flips the debug setting. The item is never given a check mark, so the
            // menu does not show the current state.
            ToolStripMenuItem tsmDebug = new ToolStripMenuItem("Debug mededelingen");
            tsmDebug.ToolTipText = "Tonen systeemmededelingen tijdens het draaien van BelvoBex";
            tsmDebug.Click += new EventHandler(tsmDebug_Click);
            tsmHelp.DropDownItems.Add(tsmDebug);

            // SysteemInformatie has no Click handler of its own; it only groups the
            // Spraakherkenning item.
            ToolStripMenuItem tsmSysteemInformatie = new ToolStripMenuItem("SysteemInformatie");
            tsmSysteemInformatie.ToolTipText = "Informatie over werking systeem en proof of concept";
            tsmHelp.DropDownItems.Add(tsmSysteemInformatie);

            ToolStripMenuItem tsmSpraakHerkenning = new ToolStripMenuItem("Spraakherkenning");
            tsmSpraakHerkenning.ToolTipText = "Proof of concept spraakherkenning";
            tsmSysteemInformatie.DropDownItems.Add(tsmSpraakHerkenning);
            tsmSpraakHerkenning.Click += new EventHandler(TsmSpraakHerkenning_Click);

            // Ctrl+Shift+F shows the Name of the form on the selected tab. Forms opened outside
            // the tab container are never reported.
            ToolStripMenuItem tsmFormuliernaam = new ToolStripMenuItem("Formuliernaam");
            tsmFormuliernaam.ShortcutKeys = Keys.Control | Keys.Shift | Keys.F;
            tsmFormuliernaam.ToolTipText = "Laat de namen van openstaande formulieren zien, vooral voor ontwikkelingsdoeleinden (of bij foutmeldingen)";
            tsmHelp.DropDownItems.Add(tsmFormuliernaam);
            tsmFormuliernaam.Click += new EventHandler(tsmFormuliernaam_Click);

            // Rebuilding the menu is the way to pick up changed permissions or a toggled
            // ZendatixMedewerker value. The menu is built once and does not update by itself.
            ToolStripMenuItem tsmVerversMenu = new ToolStripMenuItem("Ververs menu");
            tsmVerversMenu.ToolTipText = "Bouw de menustrip opnieuw op, bijvoorbeeld na wijziging bevoegdheden";
            tsmHelp.DropDownItems.Add(tsmVerversMenu);
            tsmVerversMenu.Click += new EventHandler(TsmVerversMenu_Click);

            // Ververs stamtabellen awaits clMisaData.VerversStamtabellen and does not rebuild the
            // menu; the strip keeps its items until Ververs menu is used.
            ToolStripMenuItem tsmVerversStamtabellen = new ToolStripMenuItem("Ververs stamtabellen");
            tsmVerversStamtabellen.ToolTipText = "Veel (stam)tabellen worden eenmalig ingelezen bij opstarten, deze menuoptie leest " +
                "ze opnieuw in, bijvoorbeeld als op een andere computer wijzigingen zijn aangebracht";
            tsmHelp.DropDownItems.Add(tsmVerversStamtabellen);
            tsmVerversStamtabellen.Click += new EventHandler(tsmVerversStamtabellen_Click);


            // The strip comes back complete except for anything MaakMenuRapportage and
            // MaakMenuInkoopFacturen are still adding after their first incomplete await. Callers
            // that inspect or copy the items right away may not see those.
            return msAlgemeen;


        }

        private static void TsmSpraakHerkenning_Click(object sender, EventArgs e)
        {
            // The speech-to-text form comes from the ScriptaUtil library and is hosted on a tab
            // captioned Spraak like any local form.
            ScriptaUtil.FrmScriptaSpeechToText frmZendatixSpeechToText = new ScriptaUtil.FrmScriptaSpeechToText();
            clMisaUtil.FormulierOpTabblad(frmZendatixSpeechToText, "Spraak");
        }


        private static void TsmProjectActiviteit_Click(object sender, EventArgs e)
        {
            // The caption contains a line break, splitting it into Project and Activiteit. The
            // menu text says ProjectActiviteit, but the form opened is
            // FrmBelvoBexProjectStatusSelect.
            clMisaUtil.FormulierOpTabblad(new ProjectActies.FrmBelvoBexProjectStatusSelect(), "Project\r\nActiviteit");
        }

        private static void TsmProjectActiviteitStatus_Click(object sender, EventArgs e)
        {
            // Reached from Stamgegevens only when the branch's ProjectActiviteit column is true
            // and the user has BEHSTAM.
            clMisaUtil.FormulierOpTabblad(new ProjectActies.FrmBelvoBexProjectStatusStamSelect(), "Stam\r\nstatus");
        }

        private static void TsmProjectActieStatus_Click(object sender, EventArgs e)
        {
        }

        private static void TsmProjectActies_Click(object sender, EventArgs e)
        {
            // Opened from the top-level ProjectActies item, which exists only while the branch's
            // ProjectActies column is true.
            clMisaUtil.FormulierOpTabblad(new ProjectActies.FrmBelvoBexProjectActiesSelect(), "ProjectActies");
        }

      
        private static void TsmWordList_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexWordList(), "Word Lijst");
        }

        /// <summary>
        /// Builds the SharePoint menu. The top item is added once the SP category passes. SPTEAM
        /// controls Team and Mappen, SPSTAM controls the Stam submenu, MW Type and Info, and Test
        /// plus the maintenance item are only for ScriptaMedewerker users. Items are added in code
        /// order, so each passing check fixes that item's place in the dropdown.
        /// </summary>
        private static async Task MaakMenuSharePoint(MenuStrip msAlgemeen)
        {
             if(Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("SP", Program.Gebruiker))
            {
                ToolStripMenuItem tsmSharePointMenu = new ToolStripMenuItem("SharePoint");
                tsmSharePointMenu.ToolTipText = "Beheer Teams en SharePoint";
                msAlgemeen.Items.Add(tsmSharePointMenu);

                // SPTEAM is looked up once for Team and again for Mappen, each time through the
                // array overload with a single code. With unchanged permissions the two items come
                // and go together.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "SPTEAM" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTeamsMenu = new ToolStripMenuItem("Team");
                    tsmTeamsMenu.ToolTipText = "Overzicht bestaande Teams";
                    tsmSharePointMenu.DropDownItems.Add(tsmTeamsMenu);
                    tsmTeamsMenu.Click += new EventHandler(TsmSharePointTeam_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "SPTEAM" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTeamsMenuMappen = new ToolStripMenuItem("Mappen");
                    tsmTeamsMenuMappen.ToolTipText = "Voeg de standaard mappen aan een team toe";
                    tsmSharePointMenu.DropDownItems.Add(tsmTeamsMenuMappen);
                    tsmTeamsMenuMappen.Click += new EventHandler(TsmSharePointTeamMappen_Click);
                }

                

                // SPSTAM opens a Stam submenu with Kolommen, Medewerkers and Types, and is asked
                // again further down for the Info submenu.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "SPSTAM" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmStamMenu = new ToolStripMenuItem("Stam");
                    tsmStamMenu.ToolTipText = "Stamgegevens Medwerkers, Team-types en Kolommen";
                    tsmSharePointMenu.DropDownItems.Add(tsmStamMenu);

                    ToolStripMenuItem tsmKolommenMenu = new ToolStripMenuItem("Kolommen");
                    tsmKolommenMenu.ToolTipText = "Definitie Metadata kolommen";
                    tsmStamMenu.DropDownItems.Add(tsmKolommenMenu);
                    tsmKolommenMenu.Click += new EventHandler(TsmSharePointKolommen_Click);

                    ToolStripMenuItem tsmEmployeeMenu = new ToolStripMenuItem("Medewerkers");
                    tsmEmployeeMenu.ToolTipText = "Medewerkergegevens in relatie tot Sharepoint";
                    tsmStamMenu.DropDownItems.Add(tsmEmployeeMenu);
                    tsmEmployeeMenu.Click += new EventHandler(TsmSharepointMedewerker_Click);

                    // MW Type is added to the SharePoint menu itself, not to the Stam submenu
                    // created just above, even though it sits inside the SPSTAM block.
                    ToolStripMenuItem tsmEmployeeTypes = new ToolStripMenuItem("MW Type");
                    tsmEmployeeTypes.ToolTipText = "Team types per medewerker";
                    tsmSharePointMenu.DropDownItems.Add(tsmEmployeeTypes);
                    tsmEmployeeTypes.Click += new EventHandler(TsmSharepointMedewerkerType_Click);

                    ToolStripMenuItem tsmTypes = new ToolStripMenuItem("Types");
                    tsmTypes.ToolTipText = "Types Teams en Gebruikers";
                    tsmStamMenu.DropDownItems.Add(tsmTypes);
                    tsmTypes.Click += new EventHandler(TsmSharepointTypes_Click);

                    // Tennants and the items marked with ZendatixColor are visible to Zendatix
                    // employees only. The colour marks them as such in the menu.
                    if (Program.ScriptaMedewerker)
                    {
                        ToolStripMenuItem tsmTennants = new ToolStripMenuItem("Tennants");
                        tsmTennants.BackColor = ScriptaUtil.Program.ScriptaColor;
                        tsmTennants.ToolTipText = "Beheren Tennants (Dramevia en brancheorganisaties";
                        tsmStamMenu.DropDownItems.Add(tsmTennants);
                        tsmTennants.Click += new EventHandler(TsmSharepointTennants_Click);
                    }
                }

                

                if (Program.ScriptaMedewerker)
                {
                    ToolStripMenuItem tsmSharePointTest = new ToolStripMenuItem("Test");
                    tsmSharePointTest.ToolTipText = "Een formulier met testknoppen (ontwikkeling)";
                    tsmSharePointMenu.DropDownItems.Add(tsmSharePointTest);
                    tsmSharePointTest.Click += new EventHandler(TsmSharePointTest_Click);
                }

                // SPSTAM is looked up a second time for Info, so the PowerShell log is available
                // to the same users as the Stam submenu.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "SPSTAM" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmInfo = new ToolStripMenuItem("Info");
                    tsmInfo.ToolTipText = "Informatie over het beheer van SharePoint";
                    tsmSharePointMenu.DropDownItems.Add(tsmInfo);

                    // Log PowerShell opens the form that lists recent PowerShell instructions. The
                    // System.Management.Automation using at the top of the file belongs with this
                    // PowerShell-related code.
                    ToolStripMenuItem tsmSharePointLogPowerShell = new ToolStripMenuItem("Log PowerShell");
                    tsmSharePointLogPowerShell.ToolTipText = "Logboek meest recente PowerShell instructies";
                    tsmInfo.DropDownItems.Add(tsmSharePointLogPowerShell);
                    tsmSharePointLogPowerShell.Click += new EventHandler(TsmSharePointLogPowerShell_Click);

                }

                if (Program.ScriptaMedewerker)
                {
                    ToolStripMenuItem tsmSPMaint2023 = new ToolStripMenuItem("Maintenance 2023");
                    tsmSPMaint2023.ToolTipText = "Achterstallig onderhoud Sharepoint 2023";
                    tsmSharePointMenu.DropDownItems.Add(tsmSPMaint2023);
                    tsmSPMaint2023.Click += new EventHandler(TsmSPMaint2023_Click);

                }

            }

            
        }

        private static void TsmSharepointMedewerker_Click(object sender, EventArgs e)
        {
            // The SharePoint handlers below each put one form from the SharePoint namespace on a
            // tab. Only the caption and form type vary between them.
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmSPMedewerkerSelect(), "SPEmployee");
        }

        private static void TsmSharepointTennants_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmTennantSelect(), "SP Tennant");
        }

        private static void TsmSPMaint2023_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmSPMaintenance2023(), "SP MAINT");
        }

        private static void TsmSharePointKolommen_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmKolommenSelect(), "SP Kolom");
        }

        private static void TsmSharepointMedewerkerType_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmMedewerkerTypes(), "MW Type");
        }

        private static void TsmSharePointLogPowerShell_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmPowerShellLog(), "PS Log");
        }

        private static void TsmSharePointTest_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmSharepointTest(), "SP Test");
        }

        private static void TsmSharepointTypes_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmTeamTypesSelect(), "Types");
        }

        private static void TsmSharePointTeam_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new BelvoBex.SharePoint.FrmTeamsSelect(), "TEAMS");
        }

        /// <summary>
        /// Asks for a team's nickname and adds the standard folders to the team whose MailNickName
        /// matches.
        /// </summary>
        private static async void TsmSharePointTeamMappen_Click(object sender, EventArgs e)
        {
            // vraag de nickname, toon andere gegevens
            string TeamNickName = ScriptaUtil.InputBox.Show(("Wat is de nickname van het team waar mappen aan toegevoegd moeten worden?"), "").Text;
            // haal het team op
            DataTable dtTeam = (await SharePoint.clTeams2022.GetAllTeams());
            // DataTable.Select uses the typed name inside a quoted filter expression, so a single
            // quote in it is doubled.
            DataRow[] foundRows = dtTeam.Select("MailNickName = '" + TeamNickName.Replace("'", "''") + "'");
            // An empty result array has upper bound -1, so this is the not-found test. When
            // several teams share a nickname, only the first match is used.
            if (foundRows.GetUpperBound(0) == -1)
            {
                ScriptaMessageBoxNew.Show("Team " + TeamNickName + "niet gevonden, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                return;
            }
            // The nickname passed on is the one stored in the matched row, not the typed text.
            // DataTable.Select compares case-insensitively unless the table's CaseSensitive is
            // set, so typing finance can find Finance, and Finance is what AddStandaardMappen
            // receives.
            await SharePoint.clTeams2022.AddStandaardMappen(foundRows[0]["MailNickName"].ToString());
        }

        private static void TsmSharePointStam_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Torroro menu. Each submenu is gated on any of a group of codes, and its items are gated
        /// on the single code.
        /// </summary>
        private static async Task MaakMenuTORRORO(MenuStrip msAlgemeen)
        {
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("TORRORO", Program.Gebruiker))
            {
                // The top item is added once the TORRORO category passes, before any submenu
                // check, so it can appear with an empty dropdown.
                ToolStripMenuItem tsmTorroroMenu = new ToolStripMenuItem("&Torroro");
                tsmTorroroMenu.ToolTipText = "Inlezen CMS en conceptfacturen registratie naar AccountView";
                msAlgemeen.Items.Add(tsmTorroroMenu);

                // The inner check asks for VOMCSVIN alone, so the CSV item needs that code
                // whatever the outer array check accepted. VOMCSVMAP on its own produces no item
                // here.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "VOMCSVIN", "VOMCSVMAP" }, Program.Gebruiker))
                {
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "VOMCSVIN" }, Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroCSV = new ToolStripMenuItem("CSV");
                        tsmTorroroCSV.ToolTipText = "Inlezen CSV bestanden Torroro CMS";
                        tsmTorroroMenu.DropDownItems.Add(tsmTorroroCSV);
                        tsmTorroroCSV.Click += new EventHandler(TsmTorroroCSV_Click);

                    }
                }

                // Both steps open the same concept-invoice form and differ only in
                // pubFacturatieStapNummer. They share one gate, so a user gets both or neither.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "VOMFACCON", "VOMFACHIST" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTorroroFactureren = new ToolStripMenuItem("Facturen");
                    tsmTorroroFactureren.ToolTipText = "Genereren conceptfacturen";
                    tsmTorroroMenu.DropDownItems.Add(tsmTorroroFactureren);

                    ToolStripMenuItem tsmTorroroFactStap0 = new ToolStripMenuItem("Facturen stap 0");
                    tsmTorroroFactStap0.ToolTipText = "Conceptfacturen stap 0 (nieuwe registraties)";
                    tsmTorroroFactureren.DropDownItems.Add(tsmTorroroFactStap0);
                    tsmTorroroFactStap0.Click += new EventHandler(TsmTorroroFactStap0_Click);

                    ToolStripMenuItem tsmTorroroFactStap7 = new ToolStripMenuItem("Facturen stap 7");
                    tsmTorroroFactStap7.ToolTipText = "Conceptfacturen stap 7 (Verlenging registratie)";
                    tsmTorroroFactureren.DropDownItems.Add(tsmTorroroFactStap7);
                    tsmTorroroFactStap7.Click += new EventHandler(TsmTorroroFactStap7_Click);
                }

                // Inside the AccountView submenu each item is checked again with its single code.
                // Example: VOMAVADM alone gives Administraties but not Uitwisselen.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "VOMAVCOMM", "VOMAVART", "VOMAVADM" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTorroroAV = new ToolStripMenuItem("AccountView");
                    tsmTorroroAV.ToolTipText = "Uitwisseling met en instellingen voor AccountView";
                    tsmTorroroMenu.DropDownItems.Add(tsmTorroroAV);

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMAVCOMM", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroAVUitwissel = new ToolStripMenuItem("Uitwisselen");
                        tsmTorroroAVUitwissel.ToolTipText = "Uitwisselen gegevens Torroro registratie en AccountView";
                        tsmTorroroAV.DropDownItems.Add(tsmTorroroAVUitwissel);
                        tsmTorroroAVUitwissel.Click += new EventHandler(TsmTorroroAVUitwissel_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMAVADM", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroAVAdmin = new ToolStripMenuItem("Administraties");
                        tsmTorroroAVAdmin.ToolTipText = "Definieren AV administraties";
                        tsmTorroroAV.DropDownItems.Add(tsmTorroroAVAdmin);
                        tsmTorroroAVAdmin.Click += new EventHandler(TsmTorroroAVAdmin_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMAVART", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroAVArtikel = new ToolStripMenuItem("Artikelen");
                        tsmTorroroAVArtikel.ToolTipText = "Koppel AccountView artikelen aan competenties";
                        tsmTorroroAV.DropDownItems.Add(tsmTorroroAVArtikel);
                    }
                }

                // VOMLOGABO is looked up twice, for Gebeurtenissen and for Abonneer, while the
                // middle item needs VOMLOGBOEK. The submenu and that middle item both carry the
                // text Logboek.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "VOMLOGBOEK", "VOMLOGABO" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTorroroLogboek = new ToolStripMenuItem("Logboek");
                    tsmTorroroLogboek.ToolTipText = "Logboekactiviteiten registranten";
                    tsmTorroroMenu.DropDownItems.Add(tsmTorroroLogboek);

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMLOGABO", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroGebeurtenissen = new ToolStripMenuItem("Gebeurtenissen");
                        tsmTorroroGebeurtenissen.ToolTipText = "Logboekitems waarop je geabonneerd bent";
                        tsmTorroroLogboek.DropDownItems.Add(tsmTorroroGebeurtenissen);
                        tsmTorroroGebeurtenissen.Click += new EventHandler(TsmTorroroGebeurtenissen_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMLOGBOEK", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroRegistrant = new ToolStripMenuItem("Logboek");
                        tsmTorroroRegistrant.ToolTipText = "Laatste logboekactiviteiten alle registranten";
                        tsmTorroroLogboek.DropDownItems.Add(tsmTorroroRegistrant);
                        tsmTorroroRegistrant.Click += new EventHandler(TsmTorroroLogboek_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMLOGABO", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroAbonneer = new ToolStripMenuItem("Abonneer");
                        tsmTorroroAbonneer.ToolTipText = "Definieer welke logboekentries relevant zijn";
                        tsmTorroroLogboek.DropDownItems.Add(tsmTorroroAbonneer);
                        tsmTorroroAbonneer.Click += new EventHandler(TsmTorroroAbonneer_Click);
                    }
                }


                // Stam is created for either member of the array check, and its two items are then
                // checked singly, so VOMSTAMREG alone yields only Registranten.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "VOMSTAMDEB", "VOMSTAMREG" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTorroroStam = new ToolStripMenuItem("Stam");
                    tsmTorroroStam.ToolTipText = "Stamgegevens registranten en debiteuren";
                    tsmTorroroMenu.DropDownItems.Add(tsmTorroroStam);

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMSTAMDEB", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroStamDeb = new ToolStripMenuItem("Debiteuren");
                        tsmTorroroStamDeb.ToolTipText = "Stamgegevens debiteuren registratie";
                        tsmTorroroStam.DropDownItems.Add(tsmTorroroStamDeb);
                        tsmTorroroStamDeb.Click += new EventHandler(TsmTorroroStamDeb_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("VOMSTAMREG", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmTorroroStamReg = new ToolStripMenuItem("Registranten");
                        tsmTorroroStamReg.ToolTipText = "Stamgegevens geregistreerde personen";
                        tsmTorroroStam.DropDownItems.Add(tsmTorroroStamReg);
                        tsmTorroroStamReg.Click += new EventHandler(TsmTorroroStamReg_Click);
                    }

                }

                // Rapporten uses the same two codes as Stam rather than a report code, so anyone
                // who sees Stam also sees Controle facturen.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker(new string[] { "VOMSTAMDEB", "VOMSTAMREG" }, Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTorroroRapport = new ToolStripMenuItem("Rapporten");
                    tsmTorroroMenu.DropDownItems.Add(tsmTorroroRapport);

                    ToolStripMenuItem tsmTorroroRapportFactuurControle = new ToolStripMenuItem("Controle facturen");
                    tsmTorroroRapportFactuurControle.ToolTipText = "Import alle registranten met factuurstatus";
                    tsmTorroroRapport.DropDownItems.Add(tsmTorroroRapportFactuurControle);
                    tsmTorroroRapportFactuurControle.Click += new EventHandler(TsmTorroroRapportFactuurControle_Click);

                }
            }
        }

        private static void TsmTorroroRapportFactuurControle_Click(object sender, EventArgs e)
        {
            // The caption contains a line break between its two words.
            clMisaUtil.FormulierOpTabblad(new Torroro20.frmTorroro20ControleFacturen(), "Controle\r\nFacturatie");
        }

        private static void TsmTorroroLogboek_Click(object sender, EventArgs e)
        {
            Torroro20.frmTorroro20Logboek frm = new Torroro20.frmTorroro20Logboek();
            frm.pubCloseTabPageOnClosing = true;
            // pubCloseTabPageOnClosing is set on the form before it is handed to
            // FormulierOpTabblad; the subscribe form and the new-team form get the same treatment.
            clMisaUtil.FormulierOpTabblad(frm, "Logboek\r\nRegistranten");
        }

        private static void TsmTorroroAbonneer_Click(object sender, EventArgs e)
        {
            Torroro20.FrmTorroro20UserEventSubscribe frm = new Torroro20.FrmTorroro20UserEventSubscribe();
            frm.pubCloseTabPageOnClosing = true;
            clMisaUtil.FormulierOpTabblad(frm, "Abonneer");
        }

        private static void TsmTorroroAVAdmin_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new Torroro20.FrmTorroro20AdmSelect(), "Torroro Adm");
        }

        private static void TsmTorroroFactStap7_Click(object sender, EventArgs e)
        {
            Torroro20.FrmTorroro20ConceptFacturen frm = new Torroro20.FrmTorroro20ConceptFacturen();
            // Step 7 and step 0 open the same concept-invoice form type; only
            // pubFacturatieStapNummer and the tab caption differ. The number is set before
            // FormulierOpTabblad receives the form.
            frm.pubFacturatieStapNummer = 7;
            clMisaUtil.FormulierOpTabblad(frm, "Torroro 7");
        }

        private static void TsmTorroroFactStap0_Click(object sender, EventArgs e)
        {
            Torroro20.FrmTorroro20ConceptFacturen frm = new Torroro20.FrmTorroro20ConceptFacturen();
            frm.pubFacturatieStapNummer = 0;
            clMisaUtil.FormulierOpTabblad(frm, "Torroro 0");
        }

        private static void TsmTorroroAVUitwissel_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new Torroro20.FrmTorroroAVUitwissel(), "Torroro AV");
        }

        private static void TsmTorroroStamReg_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new Torroro20.frmTorroro20_RegistrantenSelect(), "Torroro REG");
        }

        private static void TsmTorroroStamDeb_Click(object sender, EventArgs e)
        {
            Torroro20.frmTorroro20DebiteurSelect frm = new Torroro20.frmTorroro20DebiteurSelect();
            // The debtor form is opened with pubKiesDebiteur off, set before it is placed on its
            // tab.
            frm.pubKiesDebiteur = false;
            clMisaUtil.FormulierOpTabblad(frm, "Debiteuren");
        }

        private static void TsmTorroroCSV_Click(object sender, EventArgs e)
        {
            ScriptaUtil.frmScriptaImportCSV2020 frm = new ScriptaUtil.frmScriptaImportCSV2020();
            ScriptaUtil.DataLayer.ScriptaCSVImportMappings.ScriptaCSVImportMappings DL = new ScriptaUtil.DataLayer.ScriptaCSVImportMappings.ScriptaCSVImportMappings();
            // The import form receives two data-layer objects, one for the mappings and one for
            // the mapping fields, before it is placed on a tab. The CSV 2020 item in Applicatie
            // opens the same form type without them.
            frm.pubDataLayerObjectMapping = DL;
            ScriptaUtil.DataLayer.ScriptaCSVImportMappingFields.ScriptaCSVImportMappingFields DLD = new ScriptaUtil.DataLayer.ScriptaCSVImportMappingFields.ScriptaCSVImportMappingFields();
            frm.pubDataLayerObjectMappingDetail = DLD;
            clMisaUtil.FormulierOpTabblad(frm, "Torroro CSV");
        }

        /// <summary>
        /// maakt het menu voor factureren
        /// </summary>
        /// <param name="msAlgemeen"></param>
        private static async Task MaakMenuFactureren(MenuStrip msAlgemeen)
        {
            // 4: factureren
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("FACT", Program.Gebruiker))
            {
                // Factureren is added as soon as the FACT category passes, before any item check,
                // so it can appear empty.
                ToolStripMenuItem tsmFactureren = new ToolStripMenuItem("&Factureren");
                msAlgemeen.Items.Add(tsmFactureren);

                // Aantekeningen and Concepten use the same FACTCONC-or-FACTPL gate, evaluated
                // separately for each item, so each can cost two lookups. Example: FACTPL alone
                // gives both of them but not Concepten AV, which needs FACTCONC.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker)
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTPL", Program.Gebruiker))
                {

                    ToolStripMenuItem tsmFactAantekeningen = new ToolStripMenuItem("Aantekeningen");
                    tsmFactAantekeningen.ToolTipText = "Aantekeningen inzake factureringsproces";
                    tsmFactureren.DropDownItems.Add(tsmFactAantekeningen);
                    tsmFactAantekeningen.Click += new EventHandler(TsmFactuurAantekeningen_Click);
                }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker)
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTPL", Program.Gebruiker))
                {
                    
                    ToolStripMenuItem tsmUrenConceptFacturen = new ToolStripMenuItem("Concepten");
                    tsmUrenConceptFacturen.ToolTipText = "Overzicht nog te factureren uren";
                    tsmFactureren.DropDownItems.Add(tsmUrenConceptFacturen);
                    tsmUrenConceptFacturen.Click += new EventHandler(tsmUrenConceptFacturen_Click);
                }

                // Verzamelfacturen is gated on the report code RAPCALC, the same code as
                // Nacalculatie projecten under Rapporten. Both open FrmBelvoBexCalcVer; this one
                // sets pubVerzamelfactuur.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPCALC", Program.Gebruiker)) 
                {
                    ToolStripMenuItem tsmVerzamelfacturen = new ToolStripMenuItem("Verzamelfacturen");
                    tsmVerzamelfacturen.ToolTipText = "Verzamelfacturen op basis van nacalculaties";
                    tsmFactureren.DropDownItems.Add(tsmVerzamelfacturen);
                    tsmVerzamelfacturen.Click += new EventHandler(TsmNacalculatieProjectenFacturatie_Click);
                }

                // Concepten AV lists invoices already prepared for AccountView. It needs FACTCONC
                // specifically; FACTPL does not open it.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker))
                {
                   
                    ToolStripMenuItem tsmUrenConceptFacturenAV = new ToolStripMenuItem("Concepten AV");
                    
                    tsmUrenConceptFacturenAV.ToolTipText = "Overzicht facturen klaargezet voor AccountView";
                    tsmFactureren.DropDownItems.Add(tsmUrenConceptFacturenAV);
                    tsmUrenConceptFacturenAV.Click += new EventHandler(TsmUrenConceptFacturenAV_Click);
                }

                // FACTTERM, FACTINK and FACTSAM each gate a single item with no nesting, so they
                // can be granted in any combination.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTTERM", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmTermijnFactureren = new ToolStripMenuItem("Termijn");
                    tsmTermijnFactureren.ToolTipText = "Instellen en uitvoeren termijnfacturatie";
                    tsmFactureren.DropDownItems.Add(tsmTermijnFactureren);
                    tsmTermijnFactureren.Click += new EventHandler(TsmTermijnFacturering_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTINK", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmInkoopFacturen = new ToolStripMenuItem("Inkoopfacturen");
                    tsmInkoopFacturen.ToolTipText = "Door te belasten inkoopfacturen";
                    tsmFactureren.DropDownItems.Add(tsmInkoopFacturen);
                    tsmInkoopFacturen.Click += new EventHandler(TsmInkoopFacturen_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTSAM", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmUrenSamenvatten = new ToolStripMenuItem("Samenvatten");
                    tsmUrenSamenvatten.ToolTipText = "Uren van een periode optellen";
                    tsmFactureren.DropDownItems.Add(tsmUrenSamenvatten);
                    tsmUrenSamenvatten.Click += new EventHandler(tsmUrenSamenvatten_Click);
                }
            }
        }

        private static void TsmFactuurAantekeningen_Click(object sender, EventArgs e)
        {
            // Opens the invoicing-notes form from the Factureren namespace; reached with FACTCONC
            // or FACTPL.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Factureren.FrmBelvoBexFactuurAantekeningen(), "Fact. Aant");
        }

        /// <summary>
        /// Application.OpenForms returns null when no open form has that name, and the as-cast then
        /// yields null. This handler, and VerversMenu below, only work while the container form
        /// named FrmBelvoBexContainer is open. The rebuild itself is done by that form's MakeMenu.
        /// </summary>
        private static void TsmVerversMenu_Click(object sender, EventArgs e)
        {
            (System.Windows.Forms.Application.OpenForms["FrmBelvoBexContainer"] as FrmBelvoBexContainer).MakeMenu();
        }

        /// <summary>
        /// Public entry for rebuilding the menu from other screens. It has the same requirement
        /// that FrmBelvoBexContainer is open.
        /// </summary>
        public static void VerversMenu()
        {
            (Application.OpenForms["FrmBelvoBexContainer"] as FrmBelvoBexContainer).MakeMenu();
        }

        /// <summary>
        /// Builds the LinkedIn menu. The top item follows the LI category, and its single
        /// Organisaties item appears for either LIORGSEE or LIORGUPD, so viewing and updating
        /// rights open the same form. The || chain skips the LIORGUPD lookup when LIORGSEE is
        /// granted.
        /// </summary>
        private static async Task MaakMenuLinkedIn(MenuStrip msAlgemeen)
        {
            // 3: Linked In
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("LI", Program.Gebruiker))
            {
                ToolStripMenuItem tsmLinkedIn = new ToolStripMenuItem("LinkedIn");
                tsmLinkedIn.ToolTipText = "Menuitems voor de connectie met contacten op LinkedIn";
                msAlgemeen.Items.Add(tsmLinkedIn);

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("LIORGSEE", Program.Gebruiker) ||
                    await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("LIORGUPD", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmLindedInOrgSelect = new ToolStripMenuItem("Organisaties");
                    tsmLindedInOrgSelect.ToolTipText = "Overzicht organisaties van contacten Linked In";
                    tsmLinkedIn.DropDownItems.Add(tsmLindedInOrgSelect);
                    tsmLindedInOrgSelect.Click += new EventHandler(TsmLIOrgSelect_Click);
                }
            }
        }

        private static void TsmLIOrgSelect_Click(object sender, EventArgs e)
        {
            // Opens the LinkedIn organisation list on a tab captioned LI ORG.
            clMisaUtil.FormulierOpTabblad(new LinkedIn.FrmLIOrganisatieSelect(), "LI ORG");
        }

        /// <summary>
        /// Builds the Relatiebeheer menu. Organisaties, Overzichten, Personen and Stamgegevens each
        /// sit behind their own MRB code, Secretariaten also needs MRBSTAMSEC, and the import
        /// submenu and the organisation master-data item are for ScriptaMedewerker users only.
        /// MakeMenu calls this only for ScriptaMedewerker users, so in practice every check here
        /// passes without a lookup.
        /// </summary>
        private static async Task MaakMenuRelatieBeheer(MenuStrip msAlgemeen)
        {
            // 2: Relatiebeheer 2021
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("MRB", Program.Gebruiker))
            {
                ToolStripMenuItem tsmRelatieBeheer = new ToolStripMenuItem("Relatiebeheer");
                msAlgemeen.Items.Add(tsmRelatieBeheer);

                // MRBORG and MRBPERS open the organisation and person selection forms, both hosted
                // on tabs.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("MRBORG", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmMRBOrganisaties = new ToolStripMenuItem("Organisaties");
                    tsmMRBOrganisaties.ToolTipText = "Invoeren en onderhouden organisaties";
                    tsmRelatieBeheer.DropDownItems.Add(tsmMRBOrganisaties);
                    tsmMRBOrganisaties.Click += new EventHandler(TsmMRBOrganisaties_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("MRBOVER", Program.Gebruiker))
                {
                    // The overview submenus here have no Click handlers except Dordavan
                    // Ledenlijst.
                    ToolStripMenuItem tsmMRBOverzicht = new ToolStripMenuItem("Overzichten");
                    tsmRelatieBeheer.DropDownItems.Add(tsmMRBOverzicht);

                    ToolStripMenuItem tsmMRBOverDramevia = new ToolStripMenuItem("Dramevia");
                    tsmMRBOverzicht.DropDownItems.Add(tsmMRBOverDramevia);

                    ToolStripMenuItem tsmMRBOverzichtenDordavan = new ToolStripMenuItem("Dordavan");
                    tsmMRBOverzicht.DropDownItems.Add(tsmMRBOverzichtenDordavan);
                    ToolStripMenuItem tsmMRBOverzichtenDordavanLedenlijst = new ToolStripMenuItem("Ledenlijst");
                    tsmMRBOverzichtenDordavan.DropDownItems.Add(tsmMRBOverzichtenDordavanLedenlijst);
                    tsmMRBOverzichtenDordavanLedenlijst.Click += new EventHandler(TsmMRBOverzichtenDordavanLedenlijst_Click);

                    ToolStripMenuItem tsmMRBOverzichtenGarsanor = new ToolStripMenuItem("Garsanor");
                    tsmMRBOverzicht.DropDownItems.Add(tsmMRBOverzichtenGarsanor);

                    ToolStripMenuItem tsmMRBOverzichtenRALDEVAN = new ToolStripMenuItem("RALDEVAN");
                    tsmMRBOverzicht.DropDownItems.Add(tsmMRBOverzichtenRALDEVAN);

                    ToolStripMenuItem tsmMRBOverzichtenGARROVAN = new ToolStripMenuItem("GARROVAN");
                    tsmMRBOverzicht.DropDownItems.Add(tsmMRBOverzichtenGARROVAN);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("MRBPERS", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmMRBPersonen = new ToolStripMenuItem("Personen");
                    tsmMRBPersonen.ToolTipText = "Invoeren en onderhouden personen";
                    tsmRelatieBeheer.DropDownItems.Add(tsmMRBPersonen);
                    tsmMRBPersonen.Click += new EventHandler(TsmMRBPersonen_Click);
                }



                // Stamgegevens holds one submenu per organisation, each with its own maintenance
                // items, followed by the gated Secretariaten and Stamgegevens Organisaties
                // entries.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("MRBSTAM", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmMRBStam = new ToolStripMenuItem("Stamgegevens");
                    tsmRelatieBeheer.DropDownItems.Add(tsmMRBStam);

                    //---------------- Dordavan
                    ToolStripMenuItem tsmMRBSubStamDordavan = new ToolStripMenuItem("Dordavan");
                    tsmMRBSubStamDordavan.ToolTipText = "Stamgegevens specifiek voor Dordavan";
                    tsmMRBStam.DropDownItems.Add(tsmMRBSubStamDordavan);

                    ToolStripMenuItem tsmMRBDalnotraLid = new ToolStripMenuItem("Lidsoorten");
                    tsmMRBDalnotraLid.ToolTipText = "Onderhouden lidsoorten Dordavan";
                    tsmMRBSubStamDordavan.DropDownItems.Add(tsmMRBDalnotraLid);
                    // The five items of this first submenu each have a handler. Sector and
                    // subgroup selection open as free windows with Show, while the other three go
                    // on tabs.
                    tsmMRBDalnotraLid.Click += new EventHandler(TsmMRBDalnotraLid_Click);

                    ToolStripMenuItem tsmMRBDalnotraSector = new ToolStripMenuItem("Sectoren");
                    tsmMRBDalnotraSector.ToolTipText = "Onderhouden sectoren Dordavan";
                    tsmMRBSubStamDordavan.DropDownItems.Add(tsmMRBDalnotraSector);
                    tsmMRBDalnotraSector.Click += new EventHandler(TsmMRBDalnotraSector_Click);

                    ToolStripMenuItem tsmMRBDalnotraSoortLab = new ToolStripMenuItem("Soort lab");
                    tsmMRBDalnotraSoortLab.ToolTipText = "Onderhouden laboratorium soorten Dordavan";
                    tsmMRBSubStamDordavan.DropDownItems.Add(tsmMRBDalnotraSoortLab);
                    tsmMRBDalnotraSoortLab.Click += new EventHandler(TsmMRBDalnotraSoortLab_Click);

                    ToolStripMenuItem tsmMRBDalnotraSubgroepen = new ToolStripMenuItem("Subgroepen");
                    tsmMRBDalnotraSubgroepen.ToolTipText = "Aanmaken en onderhouden Commissies, werkgroepen etc";
                    tsmMRBSubStamDordavan.DropDownItems.Add(tsmMRBDalnotraSubgroepen);
                    tsmMRBDalnotraSubgroepen.Click += new EventHandler(TsmMRBDalnotraSubgroepen_Click);

                    ToolStripMenuItem tsmMRBDalnotraSubGroepTypes = new ToolStripMenuItem("Subgroep types");
                    tsmMRBDalnotraSubGroepTypes.ToolTipText = "Definieren mogelijke subgroeptypes";
                    tsmMRBSubStamDordavan.DropDownItems.Add(tsmMRBDalnotraSubGroepTypes);
                    tsmMRBDalnotraSubGroepTypes.Click += new EventHandler(TsmMRBDalnotraSubGroepTypes_Click);

                    //---------------- Garsanor
                    ToolStripMenuItem tsmMRBSubStamGarsanor = new ToolStripMenuItem("Garsanor");
                    tsmMRBSubStamGarsanor.ToolTipText = "Stamgegevens specifiek voor Garsanor";
                    tsmMRBStam.DropDownItems.Add(tsmMRBSubStamGarsanor);

                    ToolStripMenuItem tsmMRBGarsanorLid = new ToolStripMenuItem("Lidsoorten");
                    tsmMRBGarsanorLid.ToolTipText = "Onderhouden lidsoorten Garsanor";
                    tsmMRBSubStamGarsanor.DropDownItems.Add(tsmMRBGarsanorLid);

                    // --------------- GARROVAN
                    ToolStripMenuItem tsmMRBSubStamGARROVAN = new ToolStripMenuItem("GARROVAN");
                    tsmMRBSubStamGARROVAN.ToolTipText = "Stamgegevens specifiek voor GARROVAN";
                    tsmMRBStam.DropDownItems.Add(tsmMRBSubStamGARROVAN);

                    // ------------- RALDEVAN
                    ToolStripMenuItem tsmMRBSubStamRALDEVAN = new ToolStripMenuItem("RALDEVAN");
                    tsmMRBSubStamRALDEVAN.ToolTipText = "Stamgegevens specifiek voor RALDEVAN";
                    tsmMRBStam.DropDownItems.Add(tsmMRBSubStamRALDEVAN);

                    // MRBSTAMSEC is checked only inside the MRBSTAM block, so it adds
                    // Secretariaten only for users who already see Stamgegevens.
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("MRBSTAMSEC", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMRBSecretariaten = new ToolStripMenuItem("Secretariaten");
                        tsmMRBSecretariaten.ToolTipText = "Onderhouden secretariaten";
                        tsmMRBStam.DropDownItems.Add(tsmMRBSecretariaten);
                        tsmMRBSecretariaten.Click += new EventHandler(TsmMRBSecretariaten_Click);
                    }

                    // Stamgegevens Organisaties is limited to Zendatix employees even inside the
                    // MRBSTAM block.
                    if (Program.ScriptaMedewerker)
                    {
                        ToolStripMenuItem tsmMRBStamGegevens = new ToolStripMenuItem("Stamgegevens Organisaties");
                        tsmMRBStamGegevens.ToolTipText = "Definieren stamgegevens organisaties per secretariaat";
                        tsmMRBStamGegevens.BackColor = ScriptaUtil.Program.ScriptaColor;
                        tsmMRBStam.DropDownItems.Add(tsmMRBStamGegevens);
                        tsmMRBStamGegevens.Click += new EventHandler(TsmMRBStamGegevens_Click);
                    }
                }

                // This submenu is marked with ScriptaColor, like the other items reserved for
                // ScriptaMedewerker users.
                if (Program.ScriptaMedewerker)
                {
                    ToolStripMenuItem tsmZendatixConsultancy = new ToolStripMenuItem("Zendatix Consultancy");
                    tsmZendatixConsultancy.BackColor = ScriptaUtil.Program.ScriptaColor;
                    tsmRelatieBeheer.DropDownItems.Add(tsmZendatixConsultancy);

                    ToolStripMenuItem tsmMRBDebiteurenDordavan = new ToolStripMenuItem("Debiteuren Dordavan");
                    tsmMRBDebiteurenDordavan.ToolTipText = "Importeer de debiteuren Dordavan als relaties";
                    tsmZendatixConsultancy.DropDownItems.Add(tsmMRBDebiteurenDordavan);
                    tsmMRBDebiteurenDordavan.Click += new EventHandler(TsmDebiteurenDordavan_Click);
                }
            }
        }

        private static void TsmMRBStamGegevens_Click(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Menuoptie bestaat niet", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        private static void TsmMRBSecretariaten_Click(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Menuoptie bestaat niet", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        private static async void TsmDebiteurenDordavan_Click(object sender, EventArgs e)
        {
            object AVAD;

            if (ScriptaAV.Program.AV == null)
            {
                ScriptaAV.FrmAVAanlog login = new ScriptaAV.FrmAVAanlog();
                login.ShowDialog();

                if (login.pubAVGebruiker == "" || login.pubAVWachtwoord == "")
                {
                    MessageBox.Show("Aanloggen AccountView niet gelukt, bewerking afgebroken");
                    return;
                }
                else
                {
                    Program.AVGebruiker = login.pubAVGebruiker;
                    Program.AVWachtwoord = login.pubAVWachtwoord;
                }
                
            }

            // A new AccountView object and session are created on every click, replacing the
            // shared ZendatixAV.Program instances.
            ScriptaAV.Program.oAV = new ScriptaAV.AccountView(Program.AVGebruiker,
                    Program.AVWachtwoord, Program.ScriptaWachtWoord);
            ScriptaAV.Program.AV = ScriptaAV.Program.oAV.AvOpen(Program.ScriptaWachtWoord, false);
            AVAD = ScriptaAV.Program.oAV.AvAdmin(ScriptaAV.Program.AV, "NL_YR_ADV");

            DataTable dtDebiteuren = ScriptaAV.Program.oAV.AvKopieerContact(AVAD, "AR1");
           ScriptaAV.Program.oAV.AvLogout(ScriptaAV.Program.AV);

            for (int i = 0; i < dtDebiteuren.Rows.Count; i++)
            {
                string sStraatOpTeSplitsen = dtDebiteuren.Rows[i]["Address1"].ToString();
                AdresUtils objAdresUtils = new AdresUtils();
                if (await objAdresUtils.OntleedAdres(sStraatOpTeSplitsen, ""))
                {
                    sStraatOpTeSplitsen = objAdresUtils.pubAdresHuisnummer;
                }

                string sQuery = "Insert into MA" + ScriptaUtil.Program.VestigingString + "MRBOrganisaties (OrgAantekening, OrgActief, OrgBezoekHuisnummer, OrgBezoekPostcode, OrgBezoekStraat, " +
                    "OrgBezoekToevoeging, OrgCode, OrgFenDebAV, OrgEmailAlgemeen, OrgDordavan, OrgLogComputer, OrgLogGebruiker, OrgNaam, " +
                    "OrgNaamFactuur, OrgRoepnaam, OrgTelefoon1, OrgTelefoon2 ) values" +
                    " (Import uit AccountView, " + true.ToString() + ", ";
            }


        }

        private static void TsmMRBDalnotraSoortLab_Click(object sender, EventArgs e)
        {
            // Laboratory types open on a tab captioned Lab.
            clMisaUtil.FormulierOpTabblad(new MisaRelatieBeheer.FrmMRBFenLaboratoriumSelect(), "Lab");
        }

        private static void TsmMRBDalnotraSector_Click(object sender, EventArgs e)
        {
            var frmMRBFenSectorSelect = new MisaRelatieBeheer.FrmMRBFenSectorSelect();
            // Opened with Show as a separate window rather than on a tab, so Ctrl+Shift+E and
            // Formuliernaam, which only look at the selected tab, do not reach it.
            frmMRBFenSectorSelect.Show();
        }

        private static async void TsmMRBDalnotraLid_Click(object sender, EventArgs e)
        {
            // Uses the async ZendatixUtil tab helper instead of clDrameviaUtil.FormulierOpTabblad.
            await ScriptaUtil.Formulieren.FormulierOpTabblad(new MisaRelatieBeheer.FrmMRBFenSoortLidSelect(), "Dalnotra-Lid");
        }

        private static void TsmMRBDalnotraSubGroepTypes_Click(object sender, EventArgs e)
        {
            // Subgroup types open on a tab, whereas the subgroups themselves open as a free
            // window.
            clMisaUtil.FormulierOpTabblad(new MisaRelatieBeheer.FrmMRBSubGroepTypeSelect(), "SubGroep");
        }

        private static void TsmMRBDalnotraSubgroepen_Click(object sender, EventArgs e)
        {
            var frmMRBSubGroepSelect = new MisaRelatieBeheer.FrmMRBSubGroepSelect();
            // Like the sector form, this opens as its own window outside the tab container.
            frmMRBSubGroepSelect.Show();
        }

        private static void TsmMRBPersonen_Click(object sender, EventArgs e)
        {
            // Person maintenance opens on a tab captioned Personen.
            clMisaUtil.FormulierOpTabblad(new MisaRelatieBeheer.FrmMRBPersonenSelect(), "Personen");
        }

        private static void TsmMRBOverzichtenDordavanLedenlijst_Click(object sender, EventArgs e)
        {
            MisaRelatieBeheer.FrmMRBOverzichtLeden frm = new MisaRelatieBeheer.FrmMRBOverzichtLeden();
            // The member overview is filtered by entity. This menu path always passes Dordavan.
            frm.pubEntiteit = "Dordavan";
            clMisaUtil.FormulierOpTabblad(frm, "Leden");

        }

        private static void TsmMRBOrganisaties_Click(object sender, EventArgs e)
        {
            // Organisation maintenance opens on a tab captioned Organisaties.
            clMisaUtil.FormulierOpTabblad(new MisaRelatieBeheer.FrmMRBOrganisatieSelect(), "Organisaties");
        }

        private static void TsmCompensatieUren_Click(object sender, EventArgs e)
        {
            // Reached from Beheer > Medewerkers with BEHCOMP, which only counts when BEHMED or
            // BEHMEDVER also passes.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexEmployeeCompensationSelect(), "Compensatie");
        }
        private static void TsmVerlofOverzicht_Click(object sender, EventArgs e)
        {
            // Shared by every user through the Uren menu. The maintenance version below uses the
            // caption Verlof_M instead of Verlof.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexEmployeeLeaveLedger(), "Verlof");
        }

        private static void TsmMedewerkersVerlof_Click(object sender, EventArgs e)
        {
            // Reached with BEHMEDVER from Beheer > Medewerkers.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexEmployeeLeaveSelect(), "Verlof_M");
        }


        private static void TsmTermijnFacturering_Click(object sender, EventArgs e)
        {
            // Instalment invoicing, gated on FACTTERM.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexTermijnFacturatieSelect(), "Termijn");
        }


        private static void TsmInkoopFacturen_Click(object sender, EventArgs e)
        {
            // Purchase invoices to be passed on to clients, gated on FACTINK.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexInkoopFacturen(), "Inkoop");
        }

        private static void tsmProjectTypesStam_Click(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Projecttypes worden vanuit het menu Applicatie onderhouden, vraag Zendatix Consultancy", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

        }

        private static void TsmNacalculatieProjectenFacturatie_Click(object sender, EventArgs e)
        {
            FrmBelvoBexCalcVer frm = new FrmBelvoBexCalcVer();
            // pubVerzamelfactuur is the only difference from the Nacalculatie projecten report,
            // which opens the same form type with the property left at its default. Both use the
            // caption Nacalculatie.
            frm.pubVerzamelfactuur = true;
            clMisaUtil.FormulierOpTabblad(frm, "Nacalculatie");
        }

        private static void TsmKilometers_Click(object sender, EventArgs e)
        {
            // Kilometer definitions share the tab caption Kilometers with the kilometre report
            // opened from Rapporten.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexKilometerSelect(), "Kilometers");
        }

        private static void TsmUrenConceptFacturenAV_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Factureren.FrmBelvoBexConceptFacturenGemaaktSelect(), "Concept AV");
        }

        private static void TsmVervoerswijzen_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexVervoerSelect(), "Vervoer");
        }

        private static void TsmInstellingenComputer_Click(object sender, EventArgs e)
        {
            // Computer settings use the same caption, Instellingen, as personal settings.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexInstellingenComputer(), "Instellingen");
        }

        private static void TsmVestigingGebruiker_Click1(object sender, EventArgs e)
        {
            FrmBelvoBexVestigingMaint frm = new FrmBelvoBexVestigingMaint();
            // The form is always pointed at the branch currently in Program.Vestiging;
            // tsmVestigingen_Click is the route for editing another branch.
            frm.pubVestigingNummer = Program.Vestiging;
            clMisaUtil.FormulierOpTabblad(frm, "Vestiging");
        }

        private static void TsmVestiging_Click(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Menuoptie vestiging nog programmeren", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        /// <summary>
        /// Registered for Ctrl+Shift+E; closes the form on the selected tab.
        /// </summary>
        private static void tsmSluitFormulier_Click(object sender, EventArgs e)
        {
            // Control.Controls[name] searches only the container's direct children, so tcBelvoBex
            // has to sit directly on FrmBelvoBexContainer. If the container is not open, OpenForms
            // returns null and the Controls access throws.
            TabControl tc = (TabControl)Application.OpenForms["FrmBelvoBexContainer"].Controls["tcBelvoBex"];
            // The null-conditional operators turn this into a no-op when no tab is selected or the
            // selected tab holds no Form. Only the first hosted form is closed.
            tc.SelectedTab?.Controls.OfType<Form>().FirstOrDefault()?.Close();
        }

        /// <summary>
        /// Maakt het menu Applicatie
        /// </summary>
        /// <param name="msAlgemeen"></param>
        private static ToolStripMenuItem MaakMenuApplicatie(MenuStrip msAlgemeen)
        {
            // menu Applicatie
            ToolStripMenuItem tsmApplicatie = new ToolStripMenuItem("Applica&tie");
            // Applicatie is built without any permission check; MakeMenu calls it only for
            // ScriptaMedewerker users.
            msAlgemeen.Items.Add(tsmApplicatie);

            // This AccountView submenu groups development and metadata tools and is separate from
            // the AccountView menu built by MaakMenuAccountView.
            ToolStripMenuItem tsmAVMenus = new ToolStripMenuItem("AccountView");
            tsmAVMenus.ToolTipText = "AccountView items voor Applicatie menu";
            tsmApplicatie.DropDownItems.Add(tsmAVMenus);
            
            ToolStripMenuItem tsmAccountViewTestFormulier = new ToolStripMenuItem("TestFormulier");
            tsmAccountViewTestFormulier.ToolTipText = "Probeersels met AccountView";
            tsmAVMenus.DropDownItems.Add(tsmAccountViewTestFormulier);
            tsmAccountViewTestFormulier.Click += new EventHandler(TsmAccountViewTestFormulier_Click);

            ToolStripMenuItem tsmAVAdministratieMetaData = new ToolStripMenuItem("Administraties MetaData");
            tsmAVAdministratieMetaData.ToolTipText = "Bekijk en wijzig de metadata van de AccountView administraties";
            tsmAVMenus.DropDownItems.Add(tsmAVAdministratieMetaData);
            tsmAVAdministratieMetaData.Click += new EventHandler(TsmAVAdministratieMetaData_Click);

            ToolStripMenuItem tsmAVDocumentKoppelingen = new ToolStripMenuItem("DocumentKoppelingen");
            tsmAVDocumentKoppelingen.ToolTipText = "Bekijk en wijzig de koppelingen tussen documenten in Dramevia en AccountView";
            tsmAVMenus.DropDownItems.Add(tsmAVDocumentKoppelingen);
            tsmAVDocumentKoppelingen.Click += new EventHandler(TsmAVDocumentKoppelingen_Click);

            ToolStripMenuItem tsmAVWijzigBBType = new ToolStripMenuItem("Wijzig BBType");
            tsmAVWijzigBBType.ToolTipText = "Wijzig het BBType van projecten in AccountView";
            tsmAVMenus.DropDownItems.Add(tsmAVWijzigBBType);
            tsmAVWijzigBBType.Click += new EventHandler(TsmAVWijzigBBType_Click);


            


            ToolStripMenuItem tsmAVNetTestformulier = new ToolStripMenuItem("AVNet Testformulier");
            tsmAVNetTestformulier.ToolTipText = "Testformulier voor AVNet verbinding";
            tsmAVMenus.DropDownItems.Add(tsmAVNetTestformulier);
            tsmAVNetTestformulier.Click += new EventHandler(TsmAVNetTestformulier_Click);


            // Gebruiker groups user-level tools: user messages, temporary passwords, the
            // ScriptaMedewerker toggle, the report base form and renaming a user code.
            ToolStripMenuItem tsmGebruiker = new ToolStripMenuItem("Gebruiker");
            tsmApplicatie.DropDownItems.Add(tsmGebruiker);

            ToolStripMenuItem tsmUserMessages = new ToolStripMenuItem("User messages");
            tsmUserMessages.ToolTipText = "Laat de laatste 50 meldingen van gebruikers zien";
            tsmGebruiker.DropDownItems.Add(tsmUserMessages);
            tsmUserMessages.Click += new EventHandler(TsmUserMessages_Click);

            ToolStripMenuItem tsmWachtwoordGebruiker = new ToolStripMenuItem("Wachtwoord gebruiker");
            tsmWachtwoordGebruiker.ToolTipText = "Wijzig tijdelijk het wachtwoord van een gebruiker";
            tsmGebruiker.DropDownItems.Add(tsmWachtwoordGebruiker);
            tsmWachtwoordGebruiker.Click += new EventHandler(TsmWachtwoordGebruiker_Click);

            // The toggle changes Program.ScriptaMedewerker for this session only. The current
            // strip keeps its items until Ververs menu rebuilds it.
            ToolStripMenuItem tsmToggleSriptaMedewerker = new ToolStripMenuItem("Toggle ZendatixMedewerker");
            tsmToggleSriptaMedewerker.ToolTipText = "Toggle de waarde van ZendatixMedewerker";
            tsmGebruiker.DropDownItems.Add(tsmToggleSriptaMedewerker);
            tsmToggleSriptaMedewerker.Click += new EventHandler(TsmToggleSriptaMedewerker_Click);

            ToolStripMenuItem tsmReportMedewerkersBasis = new ToolStripMenuItem("FrmReportMedewerkersBasis");
            tsmReportMedewerkersBasis.ToolTipText = "Laat het formulier zien dat dient als basis voor rapporten kilometers en verlofuren";
            tsmGebruiker.DropDownItems.Add(tsmReportMedewerkersBasis);
            tsmReportMedewerkersBasis.Click += new EventHandler(tsmReportMedewerkersBasis_Click);

            // Its tooltip says the user code is changed in all tables; the work is done by
            // FrmBelvoBexEditUserCode.
            ToolStripMenuItem tsmWijzigGebruikerCode = new ToolStripMenuItem("Wijzig gebruikercode");
            tsmWijzigGebruikerCode.ToolTipText = "Wijzig de gebruikercode in alle tabellen";
            tsmWijzigGebruikerCode.Click += new EventHandler(TsmWijzigGebruikerCode_Click);
            tsmGebruiker.DropDownItems.Add(tsmWijzigGebruikerCode);



            // zendatixmenu, we laden ze in die kunnen niet rechtstreeks in Dramevia omdat ZendatixUtil wordt gebruikt door zowel Dramevia als BelvoBex
            ScriptaUtil.clScriptaMenuApplicatie.AddScriptaMenuItems(tsmApplicatie);
            

            // Items added after AddScriptaMenuItems come below whatever that call puts into
            // Applicatie, so moving the call moves the library's items within the dropdown.
            ToolStripMenuItem tsmDoorbelastenInkoop = new ToolStripMenuItem("Doorbelasten inkoop");
            tsmDoorbelastenInkoop.ToolTipText = "Maak een conceptfactuur voor door te belasten inkoopfacturen, wordt normaal via samenvatten aangeroepen";
            tsmApplicatie.DropDownItems.Add(tsmDoorbelastenInkoop);
            tsmDoorbelastenInkoop.Click += new EventHandler(TsmDoorbelastenInkoop_Click);

            // Environment shows three process environment variables in one message (see
            // TsmEnvironmentVariables_Click).
            ToolStripMenuItem tsmEnvironmentVariables = new ToolStripMenuItem("Environment");
            tsmEnvironmentVariables.ToolTipText = "Laat de waarde van Environment variables zien";
            tsmApplicatie.DropDownItems.Add(tsmEnvironmentVariables);
            tsmEnvironmentVariables.Click += new EventHandler(TsmEnvironmentVariables_Click);


            ToolStripMenuItem tsmHighFive = new ToolStripMenuItem("High Five");
            tsmHighFive.ToolTipText = "Toevoegen High Five moment";
            tsmApplicatie.DropDownItems.Add(tsmHighFive);
            tsmHighFive.Click += new EventHandler(TsmHighFive_Click);

            // CSV 2020 opens the import form modally and without data layers. TsmTorroroCSV_Click
            // shows how the same form type is given its mapping objects.
            ToolStripMenuItem mctm_CSVImport2020 = new ToolStripMenuItem("CSV 2020");
            mctm_CSVImport2020.ToolTipText = "Importmodule CSV bestanden 2020";
            tsmApplicatie.DropDownItems.Add(mctm_CSVImport2020);
            mctm_CSVImport2020.Click += new EventHandler(TsmCSVImport2020_Click);

            // ----------------------------SharePoint
            ToolStripMenuItem tsmSharepointMenu = new ToolStripMenuItem("SharePoint");
            tsmSharepointMenu.ToolTipText = "Conversie (2019) en experimenten SharePoint";
            tsmApplicatie.DropDownItems.Add(tsmSharepointMenu);

            ToolStripMenuItem tsmSharePointNewTeam = new ToolStripMenuItem("Nieuw Team");
            tsmSharePointNewTeam.ToolTipText = "Maak een nieuw team";
            tsmSharepointMenu.DropDownItems.Add(tsmSharePointNewTeam);
            tsmSharePointNewTeam.Click += new EventHandler(TsmSharepointNewTeam_Click);

            ToolStripMenuItem tsmAlleTeams = new ToolStripMenuItem("Medewerker alle teams");
            tsmAlleTeams.ToolTipText = "Voeg een medewerker toe aan alle teams";
            tsmSharepointMenu.DropDownItems.Add(tsmAlleTeams);
            tsmAlleTeams.Click += new EventHandler(TsmAlleTeams_Click);

            ToolStripMenuItem tsmMedewerkersPerTeam = new ToolStripMenuItem("Medewerkers per team");
            tsmMedewerkersPerTeam.ToolTipText = "Laat alle teams zien en per medewerker of deze lid is van dat team";
            tsmSharepointMenu.DropDownItems.Add(tsmMedewerkersPerTeam);
            tsmMedewerkersPerTeam.Click += new EventHandler(TsmMedewerkersPerTeam_Click);
    

            ToolStripMenuItem tsmSharePointConversie2019 = new ToolStripMenuItem("Conversie 2019");
            tsmSharePointConversie2019.ToolTipText = "Conversie DrameviaDoc en Dramevia FileSystem naar SharePoint";
            tsmSharepointMenu.DropDownItems.Add(tsmSharePointConversie2019);
            tsmSharePointConversie2019.Click += new EventHandler(TsmSharePointConversie2019_Click);


            // TabelOnderhoud groups the classic table maintenance, the library-wide maintenance
            // run, its log and the mail-query settings.
            ToolStripMenuItem tsmTabelOnderhoud = new ToolStripMenuItem("TabelOnderhoud");
            tsmApplicatie.DropDownItems.Add(tsmTabelOnderhoud);

            ToolStripMenuItem tsmTabelOnderhoudOud = new ToolStripMenuItem("Tabelonderhoud klassiek");
            tsmTabelOnderhoudOud.ToolTipText = "De Legacy tabelonderhoud";
            tsmTabelOnderhoudOud.Click += new EventHandler(tsmTabelOnderhoud_Click);
            tsmTabelOnderhoud.DropDownItems.Add(tsmTabelOnderhoudOud);

            // Unlike the other items, this one opens no form of its own; its handler awaits
            // clScriptaTablesMaint.pubMaintenanceAllTables directly.
            ToolStripMenuItem tsmMaintenance = new ToolStripMenuItem("Onderhoud Zendatix tabellen");
            tsmMaintenance.ToolTipText = "Algemene Zendatix tabellen als CSV, Tabelvelden, Bevoegdheden, Snippets, VeraCrypt etc";
            tsmTabelOnderhoud.DropDownItems.Add(tsmMaintenance);
            tsmMaintenance.Click += new EventHandler(TsmTabelOnderhoudZendatix_Click);

            ToolStripMenuItem tsmLogTabelOnderhoudZendatix = new ToolStripMenuItem("Logverslag onderhoud Zendatix tabellen");
            tsmLogTabelOnderhoudZendatix.ToolTipText = "Een overzicht van de executies van Zendatix Tabelonderhoud sinds 17-07-2022";
            tsmTabelOnderhoud.DropDownItems.Add(tsmLogTabelOnderhoudZendatix);
            tsmLogTabelOnderhoudZendatix.Click += new EventHandler(TsmLogTabelOnderhoudZendatix_Click);

            ToolStripMenuItem tsmMailQuery = new ToolStripMenuItem("Mail Query result");
            tsmMailQuery.ToolTipText = "Onderhouden Queries die niet naar Zendatix gemaild hoeven te worden";
            tsmTabelOnderhoud.DropDownItems.Add(tsmMailQuery);
            tsmMailQuery.Click += new EventHandler(TsmMailQueryResult_Click);

            ToolStripMenuItem tsmTwinfield = new ToolStripMenuItem("Twinfield");
            tsmTwinfield.ToolTipText = "Beheerfuncties Twinfield zoals conversie voorbereiding";
            tsmApplicatie.DropDownItems.Add(tsmTwinfield);

            // The XAF conversion form is shown modally with ShowDialog, so the rest of the
            // application waits until it is closed.
            ToolStripMenuItem tsmTwinfieldXAF = new ToolStripMenuItem("Twinfield XAF");
            tsmTwinfieldXAF.ToolTipText = "Maak een AccountView XAF file geschikt voor inlezen in Twinfield";
            tsmTwinfield.DropDownItems.Add(tsmTwinfieldXAF);
            tsmTwinfieldXAF.Click += new EventHandler(TsmTwinfieldXAF_Click);

            ToolStripMenuItem tsmStam = new ToolStripMenuItem("Stamgegevens instellingen");
            tsmStam.ToolTipText = "Stamgegevens instellingen gebruiker/computer/systeem etc";
            tsmApplicatie.DropDownItems.Add(tsmStam);
            tsmStam.Click += new EventHandler(TsmInstellingenStam_Click);

            // Project types are maintained only here. The ProjectTypes entry under Beheer >
            // Stamgegevens just shows a message pointing to this menu.
            ToolStripMenuItem tsmProjectTypes = new ToolStripMenuItem("Projecttypes");
            tsmProjectTypes.ToolTipText = "Onderhouden projecttypes als nacalculatie, aanneemsom en branchemanagement";
            tsmApplicatie.DropDownItems.Add(tsmProjectTypes);
            tsmProjectTypes.Click += new EventHandler(tsmProjectTypes_Click);

            ToolStripMenuItem tsmDocumentatie = new ToolStripMenuItem("Documentatie");
            tsmApplicatie.DropDownItems.Add(tsmDocumentatie);
            tsmDocumentatie.Click += new EventHandler(tsmDocumentatie_Click);

            ToolStripMenuItem tsmTestBIFAccountView = new ToolStripMenuItem("Test BIF AccountView");
            tsmTestBIFAccountView.ToolTipText = "Test inlezen BIF vanuit AccountView";
            tsmApplicatie.DropDownItems.Add(tsmTestBIFAccountView);
            tsmTestBIFAccountView.Click += new EventHandler(TsmTestBIFAccountView_Click);


            // Vestiging switches the active branch through tsmVestiging_Click; Vestigingen below
            // opens maintenance for a branch picked from a list. Both sit only in Applicatie.
            ToolStripMenuItem tsmVestiging2 = new ToolStripMenuItem("Vestiging");
            tsmApplicatie.DropDownItems.Add(tsmVestiging2);
            tsmVestiging2.ToolTipText = "Verander van vestiging";
            tsmVestiging2.Click += new EventHandler(tsmVestiging_Click);

            ToolStripMenuItem tsmVestigingen = new ToolStripMenuItem("Vestigingen");
            tsmApplicatie.DropDownItems.Add(tsmVestigingen);
            tsmVestigingen.Click += new EventHandler(tsmVestigingen_Click);


            

           
            

            ToolStripMenuItem tsmFormulierVelden = new ToolStripMenuItem("Formuliervelden");
            tsmApplicatie.DropDownItems.Add(tsmFormulierVelden);
            tsmFormulierVelden.Click += new EventHandler(tsmFormulierVelden_Click);

            ToolStripMenuItem tsmTestMCBInDGV = new ToolStripMenuItem("Test MCB in DGV");
            tsmTestMCBInDGV.ToolTipText = "Formulier om MCB (Multi Column ComboBox) in een DGV (DataGridView) te testen";
            tsmApplicatie.DropDownItems.Add(tsmTestMCBInDGV);
            tsmTestMCBInDGV.Click += new EventHandler(TsmTestMCBinDGV_Click);

            ToolStripMenuItem tsmTestPDF = new ToolStripMenuItem("Test PDF");
            tsmApplicatie.DropDownItems.Add(tsmTestPDF);
            tsmTestPDF.Click += new EventHandler(tsmTestPDFRapport_Click);

            ToolStripMenuItem tsmSysteemTabel = new ToolStripMenuItem("Systeemtabel");
            tsmApplicatie.DropDownItems.Add(tsmSysteemTabel);
            tsmSysteemTabel.Click += new EventHandler(tsmSysteemTabel_Click);

            ToolStripMenuItem tsmTestFormulier = new ToolStripMenuItem("TestFormulier");
            tsmApplicatie.DropDownItems.Add(tsmTestFormulier);
            tsmTestFormulier.Click += new EventHandler(tsmTestFormulier_Click);

            // The returned item lets callers reach Applicatie; MakeMenu discards it.
            return tsmApplicatie;
        }

        private static void TsmAVWijzigBBType_Click(object sender, EventArgs e)
        {
            // The BBType, document-link and metadata forms come from ScriptaAV2018 and are hosted
            // on tabs like local forms.
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAVWijzigBBType(), "BBType");
        }

        private static void TsmAVNetTestformulier_Click(object sender, EventArgs e)
        {
            ScriptaUtil.ScriptaMessageBoxNew.Show("Activeer frmBelvoBexInzicht en clAccountViewClient voor deze menuoptie", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
        }

        private static void TsmAVDocumentKoppelingen_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAV2018DocumentKoppelingenMaint(), "DocKoppelingen");
        }

        private static void TsmAVAdministratieMetaData_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAV2018AdministratieMeta(), "MetaData");
        }

      

        private static void TsmWijzigGebruikerCode_Click(object sender, EventArgs e)
        {
            // The user-code rename form opens on a tab captioned GebruikerCode.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexEditUserCode(), "GebruikerCode");
        }

        private static void TsmTwinfieldXAF_Click(object sender, EventArgs e)
        {
            BelvoBex.Twinfield.FrmMisAVTwinfieldConversie frm = new Twinfield.FrmMisAVTwinfieldConversie();
            // ShowDialog blocks until the conversion form closes; this form is never placed on a
            // tab.
            frm.ShowDialog();
        }

        private static void TsmAccountViewTestFormulier_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAVTest(), "AV Test");
        }

        private static void TsmSharepointNewTeam_Click(object sender, EventArgs e)
        {
            SharePoint.FrmNieuwTeam frmNieuwTeam = new SharePoint.FrmNieuwTeam();
            // pubCloseTabPageOnClosing is set before the form is handed to FormulierOpTabblad, as
            // for the log and subscribe forms.
            frmNieuwTeam.pubCloseTabPageOnClosing = true;
            clMisaUtil.FormulierOpTabblad(frmNieuwTeam, "Nieuw Team");
        }

        private static void TsmMedewerkersPerTeam_Click(object sender, EventArgs e)
        {
            // The caption contains a line break between Medewerkers and Per team.
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmMedewerkersPerTeam(), "Medewerkers\r\nPer team");
        }

        private static void TsmAlleTeams_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmDrameviaSharepointMedewerkerAlleTeams(), "Alle Teams");
        }

        private static void TsmLogTabelOnderhoudZendatix_Click(object sender, EventArgs e)
        {
            ScriptaUtil.FrmScrrptaLogTableMaintenance f = new ScriptaUtil.FrmScrrptaLogTableMaintenance();
            // These library forms are told the container's form name and tab control name as plain
            // strings, the same names tsmSluitFormulier_Click and tsmFormuliernaam_Click look up.
            // Renaming FrmBelvoBexContainer or tcBelvoBex means updating every such string in this
            // file.
            f.pubNaamContainerFormulierMetTabbladen = "FrmBelvoBexContainer";
            f.pubNaamTabcontrolOpContainerForm = "tcBelvoBex";
            clMisaUtil.FormulierOpTabblad(f, "Log table\r\nMaintenance");
        }

        private static void TsmMailQueryResult_Click(object sender, EventArgs e)
        {
            // Gets the same two container names as the log form above.
            ScriptaUtil.FrmScriptaMailDataTableToScripta f = new FrmScriptaMailDataTableToScripta();
            f.pubNaamContainerFormulierMetTabbladen = "FrmBelvoBexContainer";
            f.pubNaamTabcontrolOpContainerForm = "tcBelvoBex";
            clMisaUtil.FormulierOpTabblad(f, "Query Results");
        }

        private static async void TsmTabelOnderhoudZendatix_Click(object sender, EventArgs e)
        {
            // The maintenance run is awaited inside an async void handler, so the click returns at
            // once and the menu stays usable while it runs.
            await ScriptaUtil.clScriptaTablesMaint.pubMaintenanceAllTables();
        }

        private static void TsmCSVImport2020_Click(object sender, EventArgs e)
        {
            ScriptaUtil.frmScriptaImportCSV2020 frm = new ScriptaUtil.frmScriptaImportCSV2020();
            // Modal, and without the mapping data layers set in TsmTorroroCSV_Click.
            frm.ShowDialog();
        }

        private static void TsmSharePointConversie2019_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new SharePoint.FrmDrameviaSharePointConversie2019(), "Conversie");
        }

        private static void TsmSQLUpdate_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaUtil.FrmScriptaRunSQL(), "SQL Update");
        }

        private static void TsmSQLSelect_Click(object sender, EventArgs e)
        {
            ScriptaUtil.FrmScriptaSQLResults frm = new ScriptaUtil.FrmScriptaSQLResults();
            frm.pubNaamContainerFormulierMetTabbladen = "FrmBelvoBexContainer";
            frm.pubNaamTabcontrolOpContainerForm = "tcBelvoBex";
            frm.pubNaamTabblad = "SQL Select";
            frm.pubCloseTabPageOnClosing = true;
            clMisaUtil.FormulierOpTabblad(frm, "SQL Select");

        }

        private static async void TsmDoorbelastenInkoop_Click(object sender, EventArgs e)
        {
            await clMisaUtil.DoorTeBelastenFacturen(2, 2018);
        }

        private static void TsmUserMessages_Click(object sender, EventArgs e)
        {
            // User messages from the library, tooltip-limited to the latest fifty.
            clMisaUtil.FormulierOpTabblad(new ScriptaUtil.FrmScriptaUserMessages(), "Messages");
        }

        private static void TsmTestDataSet_Click(object sender, EventArgs e)
        {
        }

        private static void TsmTestBIFAccountView_Click(object sender, EventArgs e)
        {
            BIFFacturen.clAccountView.InlezenInkoopAccountView();
        }

        private static void TsmHighFive_Click(object sender, EventArgs e)
        {
            FrmBelvoBexAddHighFive frm = new FrmBelvoBexAddHighFive();
            clMisaUtil.FormulierOpTabblad(frm, "HighFive");
        }

        private static void TsmTestMCBinDGV_Click(object sender, EventArgs e)
        {
            FrmBelvoBexTestMCBinDGV frm = new FrmBelvoBexTestMCBinDGV();
            clMisaUtil.FormulierOpTabblad(frm, "TestMCB");
        }

        private static void TsmWachtwoordGebruiker_Click(object sender, EventArgs e)
        {
            // Temporary password change for a user, using the library form on a tab captioned
            // Wachtwoord.
            clMisaUtil.FormulierOpTabblad(new ScriptaUtil.FrmScriptaGebruikerWachtwoord(), "Wachtwoord");
        }

        private static void TsmToggleSriptaMedewerker_Click(object sender, EventArgs e)
        {
            // NieuweWaarde is computed before the prompt so the message can show both values.
            // Example: with ScriptaMedewerker true the text reads "omzetten van True naar False".
            bool NieuweWaarde = !Program.ScriptaMedewerker;

            // Any answer other than Yes leaves both flags unchanged.
            if(ScriptaMessageBoxNew.Show("Waarde ZendatixMedewerker omzetten van " + Program.ScriptaMedewerker.ToString() + " naar " + NieuweWaarde.ToString(), "Toggle ZendatixMedewerker", MessageBoxButtons.YesNo, MessageBoxIcon.None, true, "", "n/a") == DialogResult.Yes)
            {
                // Both copies are set so BelvoBex and ZendatixUtil agree on the employee status.
                Program.ScriptaMedewerker = NieuweWaarde;
                ScriptaUtil.Program.ScriptaMedewerker = NieuweWaarde;
            }
        }

        private static void TsmEnvironmentVariables_Click(object sender, EventArgs e)
        {
            // Environment.GetEnvironmentVariable returns null for a variable that is not set, and
            // string concatenation treats null as empty. An unset ScriptaFormName therefore shows
            // as "Formuliernaam = " with nothing after it. The values come from the current
            // process environment.
            ScriptaMessageBoxNew.Show(
                           "Formuliernaam = " + Environment.GetEnvironmentVariable("ScriptaFormName") + "\r\n" +
                           "FormulierNameSpace = " + Environment.GetEnvironmentVariable("ScriptaFormNamespace") + "\r\n" +
                           "Buttonname = " + Environment.GetEnvironmentVariable("ScriptaButtonName"), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        private static void TsmInstellingenStam_Click(object sender, EventArgs e)
        {
            // Settings master data opens on a tab captioned Stam.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexInstellingenStamSelect(), "Stam");
        }

        private static void tsmProjectTypes_Click(object sender, EventArgs e)
        {
            // The real project type maintenance, reachable only through Applicatie.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.FrmBelvoBexProjectTypeSelect(), "Projecttypes");
        }

        /// <summary>
        /// Builds the Rapporten menu. Most items follow their own RAP* or AV* code, and the
        /// Medewerker submenu opens for any of several report codes joined by ||, after which each
        /// of its items is checked singly. Because MakeMenu does not await this method, the items
        /// may still be arriving after the strip has been returned.
        /// </summary>
        private static async void MaakMenuRapportage(MenuStrip msAlgemeen)
        {
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("RAP", Program.Gebruiker))
            {
                ToolStripMenuItem tsmRapporten = new ToolStripMenuItem("&Rapporten");
                msAlgemeen.Items.Add(tsmRapporten);

                // AVVERK gates the AccountView sales invoice overview; it is the only item here
                // without a RAP prefix.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVVERK", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAvVerkoopFacturen = new ToolStripMenuItem("AV Verkoopfacturen");
                    tsmAvVerkoopFacturen.ToolTipText = "Overzicht facturen per project vanuit AccountView verzonden";
                    tsmRapporten.DropDownItems.Add(tsmAvVerkoopFacturen);
                    tsmAvVerkoopFacturen.Click += new EventHandler(TsmAvVerkoopFacturen_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPDASH", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmRapportDashboard = new ToolStripMenuItem("Dashboard");
                    tsmRapportDashboard.ToolTipText = "Samenvattend overzicht kerncijfers";
                    tsmRapporten.DropDownItems.Add(tsmRapportDashboard);
                    tsmRapportDashboard.Click += new EventHandler(TsmRapportDashboard_Click);
                }

                // RAPCALC gates this report and also the Verzamelfacturen item in Factureren.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPCALC", Program.Gebruiker))
            {
                ToolStripMenuItem tsmNacalculatieProjecten = new ToolStripMenuItem("Nacalculatie projecten");
                tsmNacalculatieProjecten.ToolTipText = "Overzichten uren en kosten projecten";
                tsmRapporten.DropDownItems.Add(tsmNacalculatieProjecten);
                tsmNacalculatieProjecten.Click += new EventHandler(tsmNacalculatieProjecten_Click);
            }
                
                // The submenu is created when at least one listed code passes, and the || chain
                // stops at the first granted code. Example: RAPVER refused and RAPKM granted costs
                // two lookups here, after which each item below is looked up again on its own.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPVER", Program.Gebruiker)
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPKM", Program.Gebruiker) 
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPUREN", Program.Gebruiker)
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPDBT", Program.Gebruiker) 
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPOMZET", Program.Gebruiker) 
                    || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPVER", Program.Gebruiker))
                {
                    // menu medewerker
                    ToolStripMenuItem tsmMedewerkerRapporten = new ToolStripMenuItem("Medewerker");
                    tsmMedewerkerRapporten.ToolTipText = "Medewerker rapporten zoals uursoort (verlof), ingevoerde uren";
                    tsmRapporten.DropDownItems.Add(tsmMedewerkerRapporten);

                    // Each Medewerker item re-checks its own code, so RAPUREN alone gives only
                    // Ingevoerde uren inside the submenu.
                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPVER", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMedewerkerVerlofOverzicht = new ToolStripMenuItem("Uursoort overzicht");
                        tsmMedewerkerVerlofOverzicht.ToolTipText = "Rapportage ingevoerde uren op uursoort";
                        tsmMedewerkerRapporten.DropDownItems.Add(tsmMedewerkerVerlofOverzicht);
                        tsmMedewerkerVerlofOverzicht.Click += new EventHandler(tsmRapportageVerlof_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPUREN", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMedewerkerUrenOverzicht = new ToolStripMenuItem("Ingevoerde uren");
                        tsmMedewerkerUrenOverzicht.ToolTipText = "Ingevoerde uren van een medewerker per project per maand";
                        tsmMedewerkerRapporten.DropDownItems.Add(tsmMedewerkerUrenOverzicht);
                        tsmMedewerkerUrenOverzicht.Click += new EventHandler(TsmRapportageUren_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPKM", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMedewerkerKilometers = new ToolStripMenuItem("Kilometers");
                        tsmMedewerkerKilometers.ToolTipText = "Rapportage ingevoerde kilometers";
                        tsmMedewerkerRapporten.DropDownItems.Add(tsmMedewerkerKilometers);
                        tsmMedewerkerKilometers.Click += new EventHandler(tsmRapportageKM_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPOMZET", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMedewerkerOmzetOverzicht = new ToolStripMenuItem("Analyse Omzet");
                        tsmMedewerkerOmzetOverzicht.ToolTipText = "Omzet uren en gefactureerd per medewerker";
                        tsmMedewerkerRapporten.DropDownItems.Add(tsmMedewerkerOmzetOverzicht);
                        tsmMedewerkerOmzetOverzicht.Click += new EventHandler(tsmRapportageOmzet_Click);
                    }

                    if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPDBT", Program.Gebruiker))
                    {
                        ToolStripMenuItem tsmMedewerkerAnalyseDBT = new ToolStripMenuItem("Analyse DBT");
                        tsmMedewerkerAnalyseDBT.ToolTipText = "Rapportage verhouding DBT/NDT";
                        tsmMedewerkerRapporten.DropDownItems.Add(tsmMedewerkerAnalyseDBT);
                        tsmMedewerkerAnalyseDBT.Click += new EventHandler(TsmRapportageDBT_Click);
                    }
                }

                // RAPHAND gates both Project Activiteiten and Handmatig factureren and is looked
                // up twice.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPHAND", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmRapProjectstatus = new ToolStripMenuItem("Project Activiteiten");
                    tsmRapProjectstatus.ToolTipText = "Afdrukken rapport inzake Project Activiteiten";
                    tsmRapporten.DropDownItems.Add(tsmRapProjectstatus);
                    tsmRapProjectstatus.Click += new EventHandler(TsmRapProjectStatus_Click);
                }
                
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPHAND", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmHandmatigGefactureerd = new ToolStripMenuItem("Handmatig factureren");
                    tsmHandmatigGefactureerd.ToolTipText = "Overzicht handmatig te factureren uren";
                    tsmRapporten.DropDownItems.Add(tsmHandmatigGefactureerd);
                    tsmHandmatigGefactureerd.Click += new EventHandler(tsmHandmatigGefactureerd_Click);
                }

                // RAPEXC opens the Excel export, which is given Program.ConnectStringMySQL.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPEXC", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmExportExcel = new ToolStripMenuItem("Export Excel");
                    tsmExportExcel.ToolTipText = "Exporteer voorgedefinieerde queries naar Excel";
                    tsmRapporten.DropDownItems.Add(tsmExportExcel);
                    tsmExportExcel.Click += new EventHandler(TsmExportExcel_Click);
                }
                
                // RAPSECR gates the secretariat hour overviews.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("RAPSECR", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmSecretariaten = new ToolStripMenuItem("Secretariaten");
                    tsmSecretariaten.ToolTipText = "Urenoverzichten secretariaten";
                    tsmRapporten.DropDownItems.Add(tsmSecretariaten);
                    tsmSecretariaten.Click += new EventHandler(TsmSecretariaten_Click);
                }


            }

        }

        private static void TsmAvVerkoopFacturen_Click(object sender, EventArgs e)
        {
            // AccountView sales invoices per project, from the Rapporten namespace.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Rapporten.FrmBelvoBexRptAVFacturen(), "Verkoop facturen");
        }

        private static void TsmRapProjectStatus_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Rapporten.FrmBelvoBexReportProjectStatus(), "Rapport ProjectStatus");

        }

        private static void TsmRapportDashboard_Click(object sender, EventArgs e)
        {
            // The Dashboard report opens FrmBelvoBexOpstartSamenvatting on a tab.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexOpstartSamenvatting(), "Dashboard");
        }

        private static void TsmSecretariaten_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexSecretariatenSelect(), "Secretariaten");
        }

        private static void TsmRapportageDBT_Click(object sender, EventArgs e)
        {
            // The DBT analysis, gated on RAPDBT.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Rapporten.FrmBelvoBexReportMedewerkerDBTAnalyse(), "RapportDBT");
        }

        private static void TsmExportExcel_Click(object sender, EventArgs e)
        {
            // The export form gets the MySQL connection string and two empty string arguments.
            clMisaUtil.FormulierOpTabblad(new ScriptaUtil.FrmExportExcel(Program.ConnectStringMySQL, "", ""), "Export Excel");
        }

        private static void TsmRapportageUrenGefact_Click(object sender, EventArgs e)
        {
            BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersGefactureerd frmRapportageMedewerkersGefactureerd = new BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersGefactureerd();
            frmRapportageMedewerkersGefactureerd.Show();
        }

        private static void TsmRapportageUren_Click(object sender, EventArgs e)
        {
            // Entered hours per employee per project per month, gated on RAPUREN.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersUren(), "Rapport Uren");
        }

        /// <summary>
        /// Maakt het menu AccountView
        /// </summary>
        /// <param name="msAlgemeen"></param>
        private static async Task MaakMenuAccountView(MenuStrip msAlgemeen)
        {
            // menu AccountView
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidCategorie("AV", Program.Gebruiker))
            {
                // The item is created before the pending-invoice query so the result can set its
                // tooltip and colour before it is added to the strip.
                ToolStripMenuItem tsmAccountView = new ToolStripMenuItem("&AccountView");

                // check of er concept facturen zijn om te boeken
                DataTable dtConceptFacturen = await clMisaData.dtAlgemeenAsync("Select distinct ConceptFactuurAdministratie from MA" + Program.VestigingString +
                   "ConceptFactuur where ConceptFactuurGeboekt = false and ConceptFactuurGeannuleerd = false ");
                // The query returns one row per administration that has concept invoices neither
                // booked nor cancelled; distinct keeps each administration once. Zero rows leave
                // the item with no tooltip and the default colour, one row names that
                // administration, and more rows build a list.
                if (dtConceptFacturen.Rows.Count == 1)
                {
                    tsmAccountView.ToolTipText = "Er staan verkoopfacturen klaar voor administratie: " + dtConceptFacturen.Rows[0]["ConceptFactuurAdministratie"].ToString();
                    tsmAccountView.BackColor = Color.Yellow;
                }
                else if (dtConceptFacturen.Rows.Count > 1)
                {
                    string sFactAdmin = "Er staan verkoopfacturen klaar voor administraties:";
                    for (int i = 0; i < dtConceptFacturen.Rows.Count; i++)
                    {
                        // The first name is preceded by a space and later names by a comma and
                        // space. Example: rows X, Y and Z give "Er staan verkoopfacturen klaar
                        // voor administraties: X, Y, Z".
                        sFactAdmin += (i == 0 ? " " : ", ") + dtConceptFacturen.Rows[i]["ConceptFactuurAdministratie"].ToString();
                    }
                    tsmAccountView.ToolTipText = sFactAdmin;
                    tsmAccountView.BackColor = Color.Yellow;
                }

                // The yellow highlight reflects the database at build time only. Booking the
                // invoices does not clear it until the menu is rebuilt.
                msAlgemeen.Items.Add(tsmAccountView);

                

                // AVSYNC2015 gates a single synchronisation form that does all synchronising in
                // one run.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVSYNC2015", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVSync2015 = new ToolStripMenuItem("AccountView synchroniseren 2015");
                    tsmAVSync2015.ToolTipText = "In één keer alles synchroniseren met AccountView";
                    tsmAccountView.DropDownItems.Add(tsmAVSync2015);
                    tsmAVSync2015.Click += new EventHandler(tsmAVSync2015_Click); ;
                }

                // MaakMenuInkoopFacturen is async void and is not awaited. For a ScriptaMedewerker
                // user no lookup runs, so its submenu lands here. For other users it returns at
                // its first incomplete await, and the Inkoopfacturen submenu may end up after
                // Administraties or later items.
                MaakMenuInkoopFacturen(tsmAccountView);

                // AVADM, AVLIC, AV-ELFAC, AV-PAYCOND, AVUTIL, AVJAAR and AVFENE19 each gate one
                // item or submenu, with no nesting between them.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVADM", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVAdministraties = new ToolStripMenuItem("Administraties");
                    tsmAVAdministraties.ToolTipText = "Overzicht van administraties, aanmaken nieuwe administraties";
                    tsmAccountView.DropDownItems.Add(tsmAVAdministraties);
                    tsmAVAdministraties.Click += new EventHandler(tsmAVAdministraties_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVLIC", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVLicentieNaam = new ToolStripMenuItem("Licentienaam");
                    tsmAVLicentieNaam.ToolTipText = "Toon de naam en versie van de gekoppelde AccountView instantie";
                    tsmAccountView.DropDownItems.Add(tsmAVLicentieNaam);
                    tsmAVLicentieNaam.Click += new EventHandler(tsmAVLicentieNaam_Click);
                }



                // One code, AV-ELFAC, opens both the debtor e-mail invoicing setting and the
                // domestic creditor VAT number cleanup.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AV-ELFAC", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVMetaDataDebiteuren = new ToolStripMenuItem("Gegevens debiteuren/crediteuren");
                    tsmAVMetaDataDebiteuren.ToolTipText = "Instellingen voor electronisch factureren of BTW nummer crediteur";
                    tsmAccountView.DropDownItems.Add(tsmAVMetaDataDebiteuren);

                    ToolStripMenuItem tsmAVElectronischFactureren = new ToolStripMenuItem("Email facturen debiteuren");
                    tsmAVElectronischFactureren.ToolTipText = "Stel voor alle of een selectie van debiteuren in dat electronisch factureren van toepassing is";
                    tsmAVMetaDataDebiteuren.DropDownItems.Add(tsmAVElectronischFactureren);
                    tsmAVElectronischFactureren.Click += new EventHandler(TsmAVElectronischFactureren_Click);

                    ToolStripMenuItem tsmAVCrediteurenData = new ToolStripMenuItem("Crediteuren BTW Nummer");
                    tsmAVCrediteurenData.ToolTipText = "Verwijder BTW nummer bij binnenlandse crediteuren";
                    tsmAVMetaDataDebiteuren.DropDownItems.Add(tsmAVCrediteurenData);
                    tsmAVCrediteurenData.Click += new EventHandler(TsmAVCrediteurenData_Click);

                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AV-PAYCOND", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVPaymentConditions = new ToolStripMenuItem("Betalingscondities");
                    tsmAVPaymentConditions.ToolTipText = "Instellen betalingscondities crediteuren";
                    tsmAccountView.DropDownItems.Add(tsmAVPaymentConditions);
                    tsmAVPaymentConditions.Click += new EventHandler(TsmAVPaymentConditions_Click);
                }

                // AVUTIL unlocks the whole Utilities submenu at once: Taalcode, the two
                // contact-copy forms, Automatisch Betalen and Tegenboeken.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVUTIL", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVUtilities = new ToolStripMenuItem("Utilities");
                    tsmAVUtilities.ToolTipText = "Algemene AccountView utilities";
                    tsmAccountView.DropDownItems.Add(tsmAVUtilities);

                    ToolStripMenuItem tsmAVChangeTaalcode = new ToolStripMenuItem("Taalcode");
                    tsmAVChangeTaalcode.ToolTipText = "Wijzig de taalcode van alle debiteuren in een administratie";
                    tsmAVUtilities.DropDownItems.Add(tsmAVChangeTaalcode);
                    tsmAVChangeTaalcode.Click += new EventHandler(TsmAVTaalcode_Click);

                    ToolStripMenuItem tsmAVCopyContacts = new ToolStripMenuItem("Deb/Cred");
                    tsmAVCopyContacts.ToolTipText = "Kopieer debiteuren/crediteuren naar een andere administratie";
                    tsmAVUtilities.DropDownItems.Add(tsmAVCopyContacts);

                    ToolStripMenuItem tsmAVCopyContactsCopy = new ToolStripMenuItem("Kopieeren");
                    tsmAVCopyContactsCopy.ToolTipText = "Kopieer zonder wijzigingen debiteuren/crediteuren naar een andere administratie";
                    tsmAVCopyContacts.DropDownItems.Add(tsmAVCopyContactsCopy);
                    tsmAVCopyContactsCopy.Click += new EventHandler(TsmAVCopyContacts_Click);

                    ToolStripMenuItem tsmAVCopyContactsExtended = new ToolStripMenuItem("Wijzigingen");
                    tsmAVCopyContactsExtended.ToolTipText = "Haal een lijst met debiteuren/crediteuren uit één administratie, pas gegevens aan en schrijf de lijst in een andere administratie";
                    tsmAVCopyContacts.DropDownItems.Add(tsmAVCopyContactsExtended);
                    tsmAVCopyContactsExtended.Click += new EventHandler(TsmAVCopyContactsEdit_Click);

                    ToolStripMenuItem tsmAVAutomatischBetalen = new ToolStripMenuItem("Automatisch Betalen");
                    tsmAVAutomatischBetalen.ToolTipText = "Verander de instelling van automatisch betalen geblokkeerd in een lijst met crediteuren";
                    tsmAVUtilities.DropDownItems.Add(tsmAVAutomatischBetalen);
                    tsmAVAutomatischBetalen.Click += new EventHandler(TsmAVAutomatischBetalen_Click);

                    ToolStripMenuItem tsmAVTegenboeken = new ToolStripMenuItem("Tegenboeken");
                    tsmAVTegenboeken.ToolTipText = "Boek dagboekbladzijdes die niet verwijderd kunnen worden tegen in het memoriaal";
                    tsmAVUtilities.DropDownItems.Add(tsmAVTegenboeken);
                    tsmAVTegenboeken.Click += new EventHandler(TsmAVTegenboeken_Click);

                }



                // AVJAAR gates the three year-end tools. Two of them open FrmBelvoBexProjectsCopy,
                // once plainly and once with pubKopieerProjectenConceptFacturen set.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVJAAR", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVJaarovergang = new ToolStripMenuItem("Jaarafsluiting");
                    tsmAVJaarovergang.ToolTipText = "Utilities voor de jaarafsluiting AccountView";
                    tsmAccountView.DropDownItems.Add(tsmAVJaarovergang);

                    ToolStripMenuItem tsmAVProjectenAfgesloten = new ToolStripMenuItem("Afsluiten projecten");
                    tsmAVProjectenAfgesloten.ToolTipText = "Zet alle projecten op status afgesloten om niet naar nieuw jaar te kopieëren (selecteer eerst nog administratie)";
                    tsmAVJaarovergang.DropDownItems.Add(tsmAVProjectenAfgesloten);
                    tsmAVProjectenAfgesloten.Click += new EventHandler(tsmAVProjectenAfgesloten_Click);

                    ToolStripMenuItem tsmAVProjectenKopieer = new ToolStripMenuItem("Kopieer projecten");
                    tsmAVProjectenKopieer.ToolTipText = "Kopieer projecten van het oude jaar naar het nieuwe jaar, met een nieuw projectnummer";
                    tsmAVJaarovergang.DropDownItems.Add(tsmAVProjectenKopieer);
                    tsmAVProjectenKopieer.Click += new EventHandler(tsmAVProjectenKopieer_Click);

                    ToolStripMenuItem tsmAVProjectenConceptFacturen_Copy = new ToolStripMenuItem("Overzetten missende projecten jaarafsluiting");
                    tsmAVProjectenConceptFacturen_Copy.ToolTipText = "Bij jaarovergang AccountView worden zo min mogelijk projecten uit oude jaar gekopieerd, om " +
                        "de conceptfacturen van december naar AccountView te kunnen zetten hebben we die projecten wel nodig";
                    tsmAVJaarovergang.DropDownItems.Add(tsmAVProjectenConceptFacturen_Copy);
                    tsmAVProjectenConceptFacturen_Copy.Click += new EventHandler(TsmAVProjectenConceptFacturen_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVFENE19", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVDalnotra19 = new ToolStripMenuItem("Dordavan 2019");
                    tsmAVDalnotra19.ToolTipText = "Functionaliteit voor conversie Dordavan administratie";
                    tsmAccountView.DropDownItems.Add(tsmAVDalnotra19);
                    tsmAVDalnotra19.Click += new EventHandler(TsmDordavanConversie2019_Click);
                }


            }
        }

        private static void TsmAVTegenboeken_Click(object sender, EventArgs e)
        {
            // The Tegenboeken, contact-copy and automatic-payment forms come from ScriptaAV2018
            // and open on tabs.
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAV2018Tegenboeken(), "Tegenboeken");
        }

        private static void TsmAVCopyContactsEdit_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAVCopyContactsEdit(), "Copy Contacts");
        }

        private static void TsmAVAutomatischBetalen_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAVAutomatischBetalen(), "AV Aut Bet");
        }

        private static void TsmAVCopyContacts_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAVCopyContacts(), "Deb/Cred");
        }

        private static void TsmAVTaalcode_Click(object sender, EventArgs e)
        {
            // The message is always shown; only Zendatix employees then also get the language code
            // form.
            ScriptaMessageBoxNew.Show("Functionaliteit nog te maken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

            if (Program.ScriptaMedewerker)
            {
                // FrmAVWijzigTaalcode opens only after the message box has been dismissed, because
                // the message box call returns first.
                clMisaUtil.FormulierOpTabblad(new ScriptaAV2018.FrmAVWijzigTaalcode(), "AV Taalcode");
            }
        }

        private static void TsmDordavanConversie2019_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexDordavanConversie2019(), "DordavanConversie");
        }

        private static void TsmAVCrediteurenData_Click(object sender, EventArgs e)
        {
            // Creditor adjustments come from the ScriptaAV library, not ScriptaAV2018.
            clMisaUtil.FormulierOpTabblad(new ScriptaAV.FrmAVCrediteurAanpassingen(), "Crediteuren");
        }

        private static void TsmAVProjectenConceptFacturen_Click(object sender, EventArgs e)
        {
            FrmBelvoBexProjectsCopy frm = new FrmBelvoBexProjectsCopy();
            // pubKopieerProjectenConceptFacturen is the only difference from Kopieer projecten,
            // which opens the same form type with the default value and caption Projecten_C.
            frm.pubKopieerProjectenConceptFacturen = true;
            clMisaUtil.FormulierOpTabblad(frm, "CopyProjects");
        }

        private static void TsmAVPaymentConditions_Click(object sender, EventArgs e)
        {
            ScriptaAV.FrmAVPaymentCondition pc = new ScriptaAV.FrmAVPaymentCondition();
            // Shown modelessly with Show outside the tab container, so the tab shortcuts do not
            // reach it.
            pc.Show();
        }

        /// <summary>
        /// Adds the Inkoopfacturen submenu to the AccountView item. AVINKOOP or AVINKAUTH opens it
        /// with Sorteren, Boeken, Zoeken and the year-choice Boeken. Both Goedkeuren entries need
        /// AVINKAUTH, and Instellingen needs AVINKINS. The method is async void, so the caller
        /// cannot wait for it.
        /// </summary>
        private static async void MaakMenuInkoopFacturen(ToolStripMenuItem tsmAccountView)
        {
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVINKOOP", Program.Gebruiker) || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVINKAUTH", Program.Gebruiker))
            {
                ToolStripMenuItem tsmInkoopMenu = new ToolStripMenuItem("Inkoopfacturen");
                tsmInkoopMenu.ToolTipText = "Menu inkoopfacturen";
                tsmAccountView.DropDownItems.Add(tsmInkoopMenu);

                ToolStripMenuItem tsmAVInkoopSort = new ToolStripMenuItem("Sorteren");
                tsmAVInkoopSort.ToolTipText = "Sorteren binnengekomen facturen naar de administraties";
                tsmInkoopMenu.DropDownItems.Add(tsmAVInkoopSort);
                // Sorteren, Boeken, Zoeken and the year-choice Boeken have no check beyond the
                // outer gate.
                tsmAVInkoopSort.Click += new EventHandler(TsmInkoopSorteren_Click);

                ToolStripMenuItem tsmAVInkoopBoeken = new ToolStripMenuItem("Boeken");
                tsmAVInkoopBoeken.ToolTipText = "Boeken gescande inkoopfacturen (standaard jaar)";
                tsmInkoopMenu.DropDownItems.Add(tsmAVInkoopBoeken);
                // The standard Boeken resets GebruikStandaardJaar to 1 and uses the default
                // administration.
                tsmAVInkoopBoeken.Click += new EventHandler(tsmAVInkoopFactuur_Click);

                // AVINKAUTH is looked up again even when it already opened the outer gate.
                // AVINKOOP alone gives booking without approval.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVINKAUTH", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVInkoopGoedkeuren = new ToolStripMenuItem("Goedkeuren");
                    tsmAVInkoopGoedkeuren.ToolTipText = "Goedkeuren van inkoopfacturen (standaard jaar)";
                    tsmInkoopMenu.DropDownItems.Add(tsmAVInkoopGoedkeuren);
                    tsmAVInkoopGoedkeuren.Click += new EventHandler(TsmAVInkoopGoedkeuren_Click);
                }

                ToolStripMenuItem tsmAVInkoopZoeken = new ToolStripMenuItem("Zoeken");
                tsmAVInkoopZoeken.ToolTipText = "Zoeken van inkoopfacturen met hun status";
                tsmInkoopMenu.DropDownItems.Add(tsmAVInkoopZoeken);
                tsmAVInkoopZoeken.Click += new EventHandler(TsmAVInkoopZoeken_Click);

                ToolStripMenuItem tsmAVInkoopOpties = new ToolStripMenuItem("Opties");
                tsmAVInkoopOpties.ToolTipText = "Inkoopfacturen ander jaar";
                tsmInkoopMenu.DropDownItems.Add(tsmAVInkoopOpties);

                ToolStripMenuItem tsmAVInkoopBoekenOpties = new ToolStripMenuItem("Boeken");
                tsmAVInkoopBoekenOpties.ToolTipText = "Boeken gescande inkoopfacturen (kies een jaar)";
                tsmAVInkoopOpties.DropDownItems.Add(tsmAVInkoopBoekenOpties);
                // The year-choice Boeken asks for a year through JaarKeuze before opening the
                // booking form.
                tsmAVInkoopBoekenOpties.Click += new EventHandler(TsmAVInkoopBoekenJaarkeuze_Click);

                // The year-choice Goedkeuren needs AVINKAUTH just like the standard one.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVINKAUTH", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVInkoopGoedkeurenOpties = new ToolStripMenuItem("Goedkeuren");
                    tsmAVInkoopGoedkeurenOpties.ToolTipText = "Goedkeuren gescande inkoopfacturen (kies een jaar)";
                    tsmAVInkoopOpties.DropDownItems.Add(tsmAVInkoopGoedkeurenOpties);
                    tsmAVInkoopGoedkeurenOpties.Click += new EventHandler(TsmAVInkoopGoedkeurenJaarkeuze_Click);
                }

                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("AVINKINS", Program.Gebruiker))
                {
                    ToolStripMenuItem tsmAVInkoopInstellingen = new ToolStripMenuItem("Instellingen");
                    tsmAVInkoopInstellingen.ToolTipText = "Goedkeuren gescande inkoopfacturen (kies een jaar)";
                    tsmInkoopMenu.DropDownItems.Add(tsmAVInkoopInstellingen);

                    ToolStripMenuItem tsmAVInkoopFacturen2015 = new ToolStripMenuItem("Administraties");
                    tsmAVInkoopFacturen2015.ToolTipText = "Administraties voor sorteren gescande documenten";
                    tsmAVInkoopInstellingen.DropDownItems.Add(tsmAVInkoopFacturen2015);
                    tsmAVInkoopFacturen2015.Click += new EventHandler(TsmAVInkoopAdministraties_Click);
                }

            }
        }

        private static void TsmInkoopSorteren_Click(object sender, EventArgs e)
        {
            BIFFacturen.FrmBIFSorteer frmBIFSorteer = new BIFFacturen.FrmBIFSorteer();
            // The sort folder is read from the first branch row. DataRow values go through
            // ToString, so a DBNull column yields an empty string rather than an exception.
            frmBIFSorteer.pubDirectorySorteerFacturen = Program.dtVestiging.Rows[0]["LocatieInkoopFacturenAlgemeen"].ToString();
            clMisaUtil.FormulierOpTabblad(frmBIFSorteer, "Sorteer");
        }

        private static void TsmAVInkoopAdministraties_Click(object sender, EventArgs e)
        {
            FrmBIFAdministratiesSelect frmBIFAdministratiesSelect = new FrmBIFAdministratiesSelect();
            // This purchase-administration list shares the caption Administraties with the
            // AccountView administration overview.
            clMisaUtil.FormulierOpTabblad(frmBIFAdministratiesSelect, "Administraties");
        }

        private static void TsmAVInkoopGoedkeurenJaarkeuze_Click(object sender, EventArgs e)
        {
            // JaarKeuze validates the year and stores it in GebruikStandaardJaar, and
            // AVInkoopGoedkeuren reads that field, so the two calls must stay in this order. A
            // false result means JaarKeuze has already shown its message, and the handler just
            // returns.
            bool FoutInvoer = JaarKeuze();
            if (!FoutInvoer) return;
            AVInkoopGoedkeuren();
        }

        private static void TsmAVInkoopBoekenJaarkeuze_Click(object sender, EventArgs e)
        {
            // Same sequence as the approval variant: the year is stored first, and
            // OpenInkoopFactuur reads it.
            bool FoutInvoer = JaarKeuze();
            if (!FoutInvoer) return;
            OpenInkoopFactuur(); // leest GebruikStandaardJaar uit
        }

        /// <summary>
        /// Prompts for a year, stores the parsed value in GebruikStandaardJaar and returns true
        /// when it lies between the lower bound in the code and next year. Input such as abc or an
        /// empty answer makes Convert.ToInt32 throw FormatException, and the method returns false
        /// with "Geen geldig jaartal". A null string converts to 0, which fails the range test. The
        /// field is assigned before the range test, so a rejected year stays in it until the next
        /// handler overwrites it.
        /// </summary>
        private static bool JaarKeuze()
        {
            string Keuze = ScriptaUtil.InputBox.Show(("Geef het jaar in 4 cijfers"), "").Text;
            try
            {
                GebruikStandaardJaar = Convert.ToInt32(Keuze);
                // The upper bound moves with the clock: next year passes and the year after fails.
                // Example: 99 parses but is below the lower bound and is rejected.
                if (GebruikStandaardJaar < 2016 || GebruikStandaardJaar > DateTime.Today.Year + 1)
                {
                    ScriptaMessageBoxNew.Show("Geef een geldig jaar in, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    return false;
                }

            }
            catch
            {
                ScriptaMessageBoxNew.Show("Geen geldig jaartal, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return false;
            }

            return true;

        }

        private static void TsmAVInkoopZoeken_Click(object sender, EventArgs e)
        {
            FrmBIFFacturenSelect frmBIFFacturenSelect = new BIFFacturen.FrmBIFFacturenSelect();
            // The search form gets the shared administrations table from clDrameviaMCB, not a fresh
            // copy from the database.
            frmBIFFacturenSelect.pubdtAdministraties = clMisaMCB.pubDtAdministraties;
            // Opens the invoice search form with the shared administrations table on a tab
            // captioned Facturen.
            clMisaUtil.FormulierOpTabblad(frmBIFFacturenSelect, "Facturen");

        }

        private static void TsmAVInkoopGoedkeuren_Click(object sender, EventArgs e)
        {
            // The field keeps whatever year an earlier Opties click stored, so it is reset to 1
            // first. The value 1 makes AVInkoopGoedkeuren use the DefaultAdministratie row.
            GebruikStandaardJaar = 1;
            AVInkoopGoedkeuren();
        }

        /// <summary>
        /// Opens the purchase invoice form in approval mode. It uses the administration marked
        /// DefaultAdministratie, or the one whose Jaar matches when GebruikStandaardJaar holds a
        /// year. When no row matches, the form still opens, but without admin code, folder or
        /// journal; OpenInkoopFactuur aborts with a message in that year case instead. Both methods
        /// read the shared clMisaMCB.pubDtAdministraties table.
        /// </summary>
        private static void AVInkoopGoedkeuren()
        {
            // Select returns the matching rows in table order, and only the first match is used.
            DataRow[] FoundRows = clMisaMCB.pubDtAdministraties.Select("DefaultAdministratie = true");
            if (GebruikStandaardJaar > 1)
            {
                FoundRows = clMisaMCB.pubDtAdministraties.Select("Jaar = " + GebruikStandaardJaar.ToString());
            }
            FrmBIFFacturen frmBIFFacturen = new BIFFacturen.FrmBIFFacturen();
            if (FoundRows.GetUpperBound(0) > -1)
            {
                frmBIFFacturen.pubAdminCode = FoundRows[0]["AdminCode"].ToString();
                // Folders are stored with forward slashes and converted to backslashes for the
                // form. Example: D:/Scan/Inkoop becomes D:\Scan\Inkoop. A DBNull value becomes an
                // empty string through ToString.
                string LocatieAdmin = FoundRows[0]["LocatieGescandeFacturen"].ToString().Replace("/", "\\");
                // For an administration without a stored folder, the form is remembered in
                // frmBIFFacturenZonderLocatie and FrmFacturenGoedkeuren_FormClosed is attached.
                // The folder the user ends up with is then written back when the form closes.
                if (LocatieAdmin == "")
                {
                    frmBIFFacturenZonderLocatie = frmBIFFacturen;
                    frmBIFFacturen.FormClosed += FrmFacturenGoedkeuren_FormClosed;
                }
                frmBIFFacturen.pubZoekDirectory = LocatieAdmin;
                frmBIFFacturen.pubDagboekCode = FoundRows[0]["DagboekInkoop"].ToString();
            }

            // Approval mode. OpenInkoopFactuur sets pubAlleenGoedgekeurdeFacturen instead, for
            // booking.
            frmBIFFacturen.pubGoedkeurenFacturen = true;
            clMisaUtil.FormulierOpTabblad(frmBIFFacturen, "Goedkeuren");
        }

        private static void TsmTorroroGebeurtenissen_Click(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("Formulier Logboek gebeurtenissen is nog niet gereed, vraag Zendatix Consultancy ", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
        }

        /// <summary>
        /// Writes the search folder of the remembered form back to the Administraties table of the
        /// current branch. Backslashes are turned into forward slashes, and single quotes are
        /// doubled in both values for the SQL literals. Example: folder D:\Scan\Q'1 and code X1
        /// give LocatieGescandeFacturen = 'D:/Scan/Q''1' where AdminCode = 'X1'. The form is read
        /// from frmBIFFacturenZonderLocatie, not from sender.
        /// </summary>
        private static async void FrmFacturenGoedkeuren_FormClosed(object sender, FormClosedEventArgs e)
        {
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Administraties set " +
                    "LocatieGescandeFacturen = '" + frmBIFFacturenZonderLocatie.pubZoekDirectory.Replace("\\","/").Replace("'", "''") + "' where AdminCode = '" + frmBIFFacturenZonderLocatie.pubAdminCode.Replace("'", "''") + "'");
        }

        private static void TsmAVElectronischFactureren_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaAV.FrmAVElectronischFactureren(), "InstFact");
        }

        private static void tsmAVInkoopFactuur_Click(object sender, EventArgs e)
        {
            // Reset for the same reason as in TsmAVInkoopGoedkeuren_Click: a year left by an
            // earlier Opties click would otherwise still be used.
            GebruikStandaardJaar = 1;
            OpenInkoopFactuur();
        }

        /// <summary>
        /// Opens the purchase invoice form for booking. Unlike AVInkoopGoedkeuren, it aborts when a
        /// chosen year has no administration, hands over the whole administrations table in
        /// pubdtAdmin, and sets pubAlleenGoedgekeurdeFacturen instead of the approval flag.
        /// </summary>
        private static void OpenInkoopFactuur()
        {
            DataRow[] FoundRows = clMisaMCB.pubDtAdministraties.Select("DefaultAdministratie = true");
            // A value of 1 means the default administration, and any other value is treated as a
            // year. A default lookup that finds nothing is not reported; the form then opens
            // without admin code or folder.
            if (GebruikStandaardJaar != 1)
            {
                FoundRows = clMisaMCB.pubDtAdministraties.Select("Jaar = " + GebruikStandaardJaar.ToString());
                if (FoundRows.GetUpperBound(0) == -1)
                {
                    ScriptaMessageBoxNew.Show("Administratie voor jaar " + GebruikStandaardJaar.ToString() + " niet gevonden, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    return;
                }

            }

            FrmBIFFacturen frmBIFFacturen = new BIFFacturen.FrmBIFFacturen();
            if (FoundRows.GetUpperBound(0) > -1)
            {
                frmBIFFacturen.pubAdminCode = FoundRows[0]["AdminCode"].ToString();
                frmBIFFacturen.pubDagboekCode = FoundRows[0]["DagboekInkoop"].ToString();
                string LocatieAdmin = FoundRows[0]["LocatieGescandeFacturen"].ToString().Replace("/", "\\");
                frmBIFFacturen.pubZoekDirectory = LocatieAdmin;
                if (LocatieAdmin == "")
                {
                    frmBIFFacturenZonderLocatie = frmBIFFacturen;
                    frmBIFFacturen.FormClosed += FrmFacturenGoedkeuren_FormClosed;
                }
            }
            // The form gets the shared administrations table itself, not a copy, alongside the
            // values taken from the chosen row.
            frmBIFFacturen.pubdtAdmin = clMisaMCB.pubDtAdministraties;
            frmBIFFacturen.pubAlleenGoedgekeurdeFacturen = true;
            clMisaUtil.FormulierOpTabblad(frmBIFFacturen, "Inkoopfactuur");
        }

        private static async void tsmVestiging_Click(object sender, EventArgs e)
        {
            // Cancel or input that is not a whole number leaves the branch as it is. Program.Vestiging
            // changes before SetProgramVariables reloads the branch data.
            try { Program.Vestiging = Convert.ToInt32((ScriptaUtil.InputBox.Show("geef de nieuwe vestiging", "")).Text); } catch { return; }
            // SetProgramVariables is awaited with the new number, so branch data is reloaded
            // before the handler ends. The menu strip is not rebuilt here.
            await clMisaUtil.SetProgramVariables(Program.Vestiging);

        }

        private static void tsmRapportageOmzet_Click(object sender, EventArgs e)
        {
            // Turnover per employee, gated on RAPOMZET.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersOmzet(), "Omzet");
        }

        private static void tsmRapportageVerlof_Click(object sender, EventArgs e)
        {
            // Hours per hour type; the menu text is Uursoort overzicht although the form is the
            // leave report.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersVerlof(), "Uursoort");
        }

        private static void tsmRapportageKM_Click(object sender, EventArgs e)
        {
            // Shares the caption Kilometers with the kilometer definition form from Beheer.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexReportMedewerkersKilometers(), "Kilometers");
        }

        private static void tsmReportMedewerkersBasis_Click(object sender, EventArgs e)
        {
            // The shared base form for the kilometre and leave reports, reachable only from
            // Applicatie > Gebruiker.
            clMisaUtil.FormulierOpTabblad( new FrmBelvoBexReportMedewerkersBasis(), "Rapporten_M");
        }

        private static void tsmHandmatigGefactureerd_Click(object sender, EventArgs e)
        {
            // Hours to be invoiced by hand, gated on RAPHAND.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Rapporten.FrmBelvoBexRptHandmatig(), "Handmatig");

        }

        private static void tsmInstellingenPersoonlijk_Click(object sender, EventArgs e)
        {
            // Personal settings, captioned Instellingen like the computer settings.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexInstellingenGebruiker(), "Instellingen");
        }

        private static void tsmLogSQL_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaUtil.ScriptaLogSQL(), "LogSQL");
        }

        private static void tsmTestFormulier_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexTestformulier(), "Test");
        }

        private static async void tsmVerversStamtabellen_Click(object sender, EventArgs e)
        {
            // Awaited in an async void handler, so the menu returns at once while the tables
            // reload.
            await clMisaData.VerversStamtabellen();
        }

        private static void tsmUurTarieven_Click(object sender, EventArgs e)
        {
            // Hourly rates per employee, gated on BEHTAR inside Stamgegevens.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexUursoortTarieven2015Select(), "Uurtarieven");
        }

        private static void tsmProjecten_Click(object sender, EventArgs e)
        {
            // Project overview, gated on BEHPROJ.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProjectSelect(), "Projecten");
        }

        private static void tsmAVSync2015_Click(object sender, EventArgs e)
        {
            // The single AccountView synchronisation form, gated on AVSYNC2015.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexSync2015(), "AVSync");
        }

        private static void tsmUursoortenHelp_Click(object sender, EventArgs e)
        {

            FrmBelvoBexUursoortenSelect frmUurSoortSelect = new FrmBelvoBexUursoortenSelect();
            // Help opens the hour type list with pubBewerk off and is available to every user.
            // Stamgegevens > Uursoorten opens the same form type with its default value and needs
            // BEHSTAM.
            frmUurSoortSelect.pubBewerk = false;
            clMisaUtil.FormulierOpTabblad(frmUurSoortSelect, "Uursoorten");
        }

        private static void tsmFormuliernaam_Click(object sender, EventArgs e)
        {
            // The same container lookup as tsmSluitFormulier_Click: the container must be open and
            // tcBelvoBex must be one of its direct children.
            TabControl tc = (TabControl)Application.OpenForms["FrmBelvoBexContainer"].Controls["tcBelvoBex"];
            Form formulier = tc.SelectedTab?.Controls.OfType<Form>().FirstOrDefault();
            // Nothing is shown when no tab is selected or the selected tab hosts no form.
            if (formulier != null)
            {
                ScriptaMessageBoxNew.Show(formulier.Name, "Formuliernaam", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }
        }

        private static void tsmBevoegdheidDefinitie_Click(object sender, EventArgs e)
        {
            FrmScriptaBevoegdhedenSelect frmMACGBevoegdheid = new FrmScriptaBevoegdhedenSelect();
            clMisaUtil.FormulierOpTabblad(frmMACGBevoegdheid, "Bevoegdheid_D");
        }

        private static void tsmUrenConceptFacturen_Click(object sender, EventArgs e)
        {
            // Concept invoices still to be made, shared by FACTCONC and FACTPL.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Factureren.FrmBelvoBexConceptFacturenSelect(), "Concepten");
        }

        private static void tsmUrenSamenvatten_Click(object sender, EventArgs e)
        {
            // Totals hours over a period, gated on FACTSAM.
            clMisaUtil.FormulierOpTabblad(new BelvoBex.Factureren.FrmBelvoBexUrenSamenvatten(), "Samenvatten");
        }

        private static void tsmFormulierAnalyseer_Click(object sender, EventArgs e)
        {
            ScriptaUtil.ScriptaFormulierVeldenAnalyse frm = new ScriptaUtil.ScriptaFormulierVeldenAnalyse();
            frm.pubNaamTabelVeldenTabel = "MAccTabelVelden";
            frm.pubNaamFormulierVeldenTabel = "MAccFormulierVelden";
            clMisaUtil.FormulierOpTabblad(frm, "Analyseer");
        }

        private static void tsmAVProjectenKopieer_Click(object sender, EventArgs e)
        {
            // Copies projects to the new year with new numbers; the concept-invoice variant sets
            // one extra property on the same form type.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProjectsCopy(), "Projecten_C");

        }

        private static void tsmAVProjectenAfgesloten_Click(object sender, EventArgs e)
        {
            // Sets projects to closed before the year-end copy, gated on AVJAAR.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProjectenAfgesloten(), "Projecten_A");
        }

        private static void tsmUrenInvoeren_Click(object sender, EventArgs e)
        {
            // Reached from Uren invoeren or Ctrl+Shift+U by every user.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexUrenInvoerSelect(), "UrenInvoer");
        }

        private static void tsmGenereerUurweken_Click(object sender, EventArgs e)
        {
            // Week generation, gated on BEHUURW.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexUurwekenGenereren(), "Uurweken");
        }

        private static void tsmProjectenProductGroep_Click(object sender, EventArgs e)
        {
            // Projects without a productgroup, gated on BEHPROD.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProjectsWithoutProductGroepSelect(), "Proj-Groep");
        }

        private static void tsmProductGroep_Click(object sender, EventArgs e)
        {
            // Productgroup maintenance inside Stamgegevens.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProductGroepSelect(), "ProductGroep");
        }

        private static void tsmDocumentatie_Click(object sender, EventArgs e)
        {
            // The documentation form receives the field-table name, the MySQL connection string
            // and BelvoBex as constructor arguments.
            ScriptaUtil.FrmDocumentatieTabellen frmDocumentatie = new FrmDocumentatieTabellen("MAccTabelVelden", Program.ConnectStringMySQL, "BelvoBex","");
            clMisaUtil.FormulierOpTabblad(frmDocumentatie, "Documentatie");

        }

        private static void tsmUursoorten_Click(object sender, EventArgs e)
        {
            // The editable hour type list; the Help version sets pubBewerk to false.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexUursoortenSelect(), "Uursoort");
        }

        private static void tsmAdviesSoorten_Click(object sender, EventArgs e)
        {
            // Advice types, added unconditionally once BEHSTAM passes.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexAdviesSoortenSelect(), "Advies");

        }

        private static void tsmMedewerkers_Click(object sender, EventArgs e)
        {
            // Employee maintenance, gated on BEHMED inside the Medewerkers submenu.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexEmployeeSelect(), "Medewerkers");

        }

        private static void tsmBevoedheidCategorie_Click(object sender, EventArgs e)
        {
            FrmScriptaBevoegdheidCategorieSelect frm = new FrmScriptaBevoegdheidCategorieSelect();
            clMisaUtil.FormulierOpTabblad(frm, "BevoegdCat");
        }

        private static void tsmGebruikers_Click(object sender, EventArgs e)
        {
            // User and permission maintenance, gated on BEHGEBR.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexGebruikersSelect(), "Gebruikers");

        }

        private static void tsmTestPDFRapport_Click(object sender, EventArgs e)
        {
            clRapport clPDFRapport = new PDFRapport.clRapport(); ;
            // Runs the PDF library's test report directly, with no form of its own.
            clPDFRapport.TestPDFReport();

        }

        private static void tsmNacalculatieProjecten_Click(object sender, EventArgs e)
        {
            // The Nacalculatie report leaves pubVerzamelfactuur at its default, unlike the
            // Verzamelfacturen item.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexCalcVer(), "Nacalculatie");
        }

        private static void tsmAVAdministraties_Click(object sender, EventArgs e)
        {
            // AccountView administration overview; shares the caption Administraties with the
            // purchase-administration list.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexAdministratieSelect(), "Administraties");
        }

        private static void tsmAVLicentieNaam_Click(object sender, EventArgs e)
        {
            // AVInstantieer runs first because the message reads Program.oAV and Program.AV
            // immediately afterwards. The licence name and the version number are joined with a
            // comma.
            clBelvoBexUtil.AVInstantieer();
            ScriptaMessageBoxNew.Show(Program.oAV.AVLicenceName(Program.AV) + ", " + Program.oAV.AVVersieNummer(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        private static void tsmDebug_Click(object sender, EventArgs e)
        {
            // Flips the debug setting and copies it to ZendatixUtil so both libraries report the
            // same way.
            Program.ShowDebugMessages = !Program.ShowDebugMessages;
            ScriptaUtil.Program.ShowDebugMessages = Program.ShowDebugMessages;
        }

        private static void tsmSysteemTabel_Click(object sender, EventArgs e)
        {
            // The system table form gets the connection string and a table name as constructor
            // arguments.
            clMisaUtil.FormulierOpTabblad(new FrmSysteemTabelStandaard(Program.ConnectStringMySQL, "MAccSysteemTabelStandaard", ""), "Systeemtabel");
        }

        private static void tsmFormulierVelden_Click(object sender, EventArgs e)
        {
            // The form-field maintenance works on the MAccFormulierVelden table given here.
            clMisaUtil.FormulierOpTabblad(new ScriptaFormulierVelden(Program.ConnectStringMySQL, "MAccFormulierVelden"), "Formulier");
        }

        private static void tsmVestigingen_Click(object sender, EventArgs e)
        {
            ScriptaUtil.FrmVestigingSelect frmVestigingSelect = new FrmVestigingSelect(Program.ConnectStringMySQL, "MAccVestigingen","", "FrmBelvoBexVestigingMaint");
            // ShowDialog is modal, so pubVestiging is read only after the selection form closes.
            frmVestigingSelect.ShowDialog();
            // Any value above -1 counts as a choice; -1 or less opens nothing. The chosen number
            // is set through an object initializer before the form goes on a tab.
            if (frmVestigingSelect.pubVestiging > -1)
            {
                clMisaUtil.FormulierOpTabblad(new FrmBelvoBexVestigingMaint() {pubVestigingNummer = frmVestigingSelect.pubVestiging}, "Vestiging");
            }
        }

        private static async void tsmTarieven_Click(object sender, EventArgs e)
        {
            await clMisaData.RunSQL("Alter table Tim_Rate drop column Valid_From;");
            await clMisaData.RunSQL("Alter table Tim_Rate drop column Valid_To;");
        }

        private static void tsmAfsluiten_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form, including those outside the tab container.
            // A FormClosing handler that cancels stops the exit.
            Application.Exit();
        }

        /// <summary>
        /// Shared by the purchase-invoice handlers. A value of 1 selects the DefaultAdministratie
        /// row, and any other value is read as a year stored by JaarKeuze. The field is static and
        /// survives between clicks, which is why the default handlers assign 1 before opening their
        /// form.
        /// </summary>
        private static int GebruikStandaardJaar = 1;

        /// <summary>
        /// Holds the last purchase invoice form opened for an administration without a stored scan
        /// folder. FrmFacturenGoedkeuren_FormClosed reads it when such a form closes, and each new
        /// form without a folder overwrites it.
        /// </summary>
        private static FrmBIFFacturen frmBIFFacturenZonderLocatie;
    }
}
