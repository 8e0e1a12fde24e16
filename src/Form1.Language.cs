/*
 * Switches the form's visible text between six languages: English, Dutch, Estonian, German,
 * Hungarian and Swedish, with one method per language. Each method empties the Translation list
 * and refills it with 117 strings whose positions match across the six methods. It then writes
 * literal captions into the same set of buttons, links, labels, column headers and option boxes.
 * Only the last seven assignments in each method read from Translation (entries 10, 11 and 12), so
 * the refill must run before them. Calling any method after another replaces the list and every
 * caption it sets; controls that no method here touches keep their text.
 */
using System;
using System.Windows.Forms;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills Translation with the English strings, in the order of the list Form1_Load appends
        /// (every reader takes them by position), and sets the English captions.
        /// </summary>
        void LanguageEnglish()
        {
            // Emptying the list first is what lets a language switch replace the strings instead
            // of adding to them. Without it, a second call would leave the previous 117 entries at
            // indices 0 to 116 and put the new ones at 117 to 233. Every positional read,
            // including Items[10] at the end of this method, would then keep returning the earlier
            // language.
            Translation.Items.Clear();
            // AddRange inserts the array elements in order, so the first string (the
            // collecting-information status) becomes index 0 and the last (the update-download
            // status) becomes index 116, for 117 entries. Entry 10 is "Analyze with ", 11 is
            // "Analyze with all services" and 12 is "Automatic analyze", which the captions at the
            // end read back. Because position carries the meaning, an entry added or removed here
            // must be added or removed at the same position in all five other language methods.
            // Otherwise every later index in those languages names a different message.
            Translation.Items.AddRange(new object[] {
                "Status: Collecting system information...Please wait",
                "Status: New Update is available",
                "Status: Crystal X is in stand by mode",
                "Continue",
                "Pause",
                "Classifying: ",
                " (100%) - Checkup completed",
                "Status: Checkup completed successfully",
                "Checkup",
                "Suspicious",
                "Analyze with ",
                "Analyze with all services",
                "Automatic analyze",
                "Getting file for ",
                "Getting file completed - ",
                "Status: NictaTech (Analysis completed) - ",
                "Time: ",
                "Analyzing...",
                "Result for file: ",
                "NictaTech result: ",
                "NictaTech Details:",
                "Connecting to VirusTotal ",
                "Connecting to Valkyrie ",
                "Connecting to NictaTech ",
                "Connecting to CAMAS ",
                "Submitting file to VirusTotal ",
                "Submitting file to Valkyrie ",
                "Submitting file to CAMAS ",
                "Re-analysing file via VirusTotal ",
                "Status: VirusTotal (Analyzing...) - ",
                "Re-analysing file via Valkyrie ",
                "Status: Valkyrie (Analyzing...) - ",
                "Getting last report via VirusTotal ",
                "Getting last report via Valkyrie ",
                "Getting last report via CAMAS ",
                "Getting file result - VirusTotal ",
                "Status: VirusTotal (Requerying result...) - ",
                "VirusTotal (Analysis completed)",
                "VirusTotal result: ",
                "VirusTotal Details:",
                "Status: VirusTotal (Analysis completed) - ",
                "Getting file result - Valkyrie ",
                "Status: Valkyrie (Analysis completed) - ",
                "Valkyrie result: ",
                "Valkyrie Details:",
                "Getting file result - CAMAS ",
                "CAMAS (Analysis completed) ",
                "CAMAS result: ",
                "CAMAS Details:",
                "CAMAS Error ",
                "Possible error reasons:",
                "Reason 1: File size too big / > 20 mb",
                "Reason 2: CIMA server down",
                "Reason 3: Internet connection is unavailable",
                "Connected successfully to VirusTotal ",
                "Status: VirusTotal (Connected) - ",
                "File submitted - VirusTotal ",
                "Connected successfully to Valkyrie ",
                "Status: Valkyrie (Connected) - ",
                "Connected successfully to CAMAS",
                "Status: CAMAS (Connected) - ",
                "NictaTech Error ",
                "Reason 1: Connection blocked by DNS/Firewall",
                "Reason 2: NictaTech server down",
                "Reason 3: Internet connection is unavailable",
                "Connected successfully to NictaTech",
                "Status: NictaTech (Connected) - ",
                "Select file and click analyze",
                "Version: ",
                "New Update is available",
                "Crystal X is up-to-date",
                "Analyze stopped by user ",
                "Comodo File Intelligence (Analysis completed) ",
                "Comodo File Intelligence result: ",
                "Connecting to Comodo File Intelligence ",
                "Checking online: ",
                " files - ",
                "Drop Zone setup: Specify folder for Drop Zone",
                "Downloads Integration setup: Specify folder for Downloads Integration",
                "Status: NictaTech (Analysis completed)",
                "- Time: ",
                "Please select file first!",
                "Status: Valkyrie (Analysis completed)",
                "Status: CAMAS (Analysis completed)",
                "Status: CAMAS (Analysis completed) - ",
                "CAMAS: Error - ",
                "NictaTech: Error - ",
                "Comodo File Intelligence (Analysis completed)",
                "Status: Comodo File Intelligence (Analysis completed) - ",
                "VirusTotal (Analysis completed) ",
                "Checkup started: ",
                "Checkup completed: ",
                "Information - if option enabled",
                "Crystal X will start minimized on program start-up",
                "Updates will be checked automatically while starting-up",
                "Available update will be installed automatically",
                "Dropped files in folder (specified by user) will be analyzed automatically with VirusTotal service\nExtensions: .exe, .zip, .dll, .msi",
                "Downloaded files in folder (specified by user) will be analyzed automatically with VirusTotal service\nExtensions: .exe, .zip, .dll, .msi",
                "Analyzed file [online] with Result Safe will be shown in Checkup report",
                "Analyzed file [online] with Result Suspicious will be shown in Checkup report",
                "Analyzed file [online] with Result Unknown will be shown in Checkup report",
                "VirusTotal service will be available in Analysis",
                "Valkyrie service will be available in Analysis",
                "CAMAS service will be available in Analysis",
                "NictaTech service will be available in Analysis",
                "Comodo File Intelligence service will be available in Analysis",
                "File will be uploaded to services every time and analyzed",
                "Automatic analyze will be available in Analysis.\nAnalyze multiple files by just one click with all services",
                "Program will create log of activity under Events",
                "Program will create log of checkup under Events",
                "Program will create log of analysis process under Events",
                "Show tutorial how to enable 'Comodo File Intelligence' service \nClick 'OK' to show tutorial or 'Cancel to continue with configuration.'",
                "Checkup sensitivity will be higher (recommended for advanced users)",
                "Checkup will be faster (critical areas)",
                "Crystal X will start automatically on Windows start-up",
                "Checkup will be performed daily automatically",
                "Status: Downloading update - ",
            });
            // From here the captions are plain literals assigned to each control's Text, and none
            // of them touches Translation. Their order among themselves can change freely; only
            // the last seven lines depend on the list and must stay after AddRange.
            Checkup_btn.Text = "Checkup";
            Settings_btn.Text = "Settings";
            Events_btn.Text = "Events";
            FileManager_btn.Text = "File Manager";
            // columnHeader1 and columnHeader3 both receive "Object" through separate assignments,
            // so changing the caption of one header leaves the other unchanged.
            columnHeader1.Text = "Object";
            columnHeader2.Text = "Service";
            // columnHeader5 gets "Classification", and columnHeader2 just above gets "Service".
            // These three header captions are literals and are not taken from Translation.
            columnHeader5.Text = "Classification";
            columnHeader3.Text = "Object";
            // The product description is one long literal. This method sets only the label's Text
            // and leaves its size and layout as they are, so a longer translation has to fit the
            // label as it is already laid out.
            CrystalX_lbl.Text = "Crystal X is Cloud-Based classification system to detect, stop and remove malicious programs from your computer";
            Stop_btn.Text = "Stop";
            // The English caption equals Translation entry 4 ("Pause"), and entry 3 holds
            // "Continue". The button gets its own literal instead of reading entry 4, so the two
            // texts match only as long as both are edited together.
            Pause_btn.Text = "Pause";
            // CheckupRemove_btn and XRemove_btn (a few lines down) share the caption "Remove", but
            // each is a separate control with its own assignment.
            CheckupRemove_btn.Text = "Remove";
            CheckupIgnore_btn.Text = "Ignore";
            Main_btn.Text = "Main";
            // XAddFile_btn, XRemove_btn and XAnalyze_btn carry the add, remove and analyze actions
            // as captions. Entry 67, "Select file and click analyze", refers to the analyze
            // caption by its wording, so renaming that caption leaves the entry saying the old
            // word.
            XAddFile_btn.Text = "Add file";
            XRemove_btn.Text = "Remove";
            XAnalyze_btn.Text = "Analyze";
            // The three link captions (Details, Cancel, Skip) are set like the buttons; only their
            // Text changes.
            Details_lnk.Text = "Details";
            Cancel_lnk.Text = "Cancel";
            Skip_lnk.Text = "Skip";
            Savelog_btn.Text = "Save log";
            Clearlog_btn.Text = "Clear log";
            Apply_btn.Text = "Apply";
            Defaults_btn.Text = "Defaults";
            // The ellipsis after "Open" is part of the literal itself; nothing in this method
            // appends it.
            Open.Text = "Open...";
            Website.Text = "Website";
            // "Check for Updates" here and CheckUpdatesCheckbox's "Check updates" further down are
            // separate literals with slightly different wording.
            Updates.Text = "Check for Updates";
            Exit.Text = "Exit";
            // These four captions name actions on entries of the analysis list. Like the other
            // literals, they are not stored in Translation, so code that reads Translation by
            // index cannot retrieve them.
            AnalysisRemove.Text = "Remove from Analysis";
            AnalysisFileManager.Text = "Add to File Manager";
            AnalysisOpenFileLocation.Text = "Open File Location";
            AnalysisClear.Text = "Clear Analysis";
            // label5 and label7 to label10 receive section titles. label6 is not assigned in any
            // of the six methods, so a language switch leaves its text unchanged.
            label5.Text = "General";
            label7.Text = "Checkup";
            label8.Text = "Analysis";
            label9.Text = "Events";
            label10.Text = "Language";
            // The option boxes get short names. Longer explanations of the same options sit in
            // Translation from entry 93 to 115, in a different order: the start-with-Windows and
            // daily-checkup explanations are entries 114 and 115, although those boxes are set
            // second and ninth here.
            MinimizeonStartupCheckbox.Text = "Minimize on Start-Up";
            StartwithWindowsChekbox.Text = "Start with Windows";
            CheckUpdatesCheckbox.Text = "Check updates";
            InstallUpdatesCheckbox.Text = "Install updates";
            // The "Drop Zone" caption matches the wording of entry 77, "Drop Zone setup: Specify
            // folder for Drop Zone". Changing one does not change the other.
            DropZoneCheckbox.Text = "Drop Zone";
            // "Downloads Integration" likewise appears in entry 78's setup prompt. Renaming this
            // caption leaves that prompt with the old name.
            DownloadsCheckbox.Text = "Downloads Integration";
            // Advanced and Quick Mode are explained by entries 112 and 113 (higher sensitivity,
            // faster checkup). Their captions are set here as literals, independent of those
            // entries.
            AdvancedCheckupCheckbox.Text = "Advanced";
            QuickModeCheckbox.Text = "Quick Mode";
            DailyCheckupCheckbox.Text = "Daily Checkup";
            // The three Report captions correspond to entries 98 to 100, which describe Safe,
            // Suspicious and Unknown results shown in the checkup report.
            ReportSafeCheckbox.Text = "Report Safe";
            ReportSuspiciousCheckbox.Text = "Report Suspicious";
            ReportUnknownCheckbox.Text = "Report Unknown";
            ManualReanalyzeCheckbox.Text = "Re-Analyze";
            AutomaticReanalyzeCheckbox.Text = "Automatic";
            // GeneralLogCheckbox, CheckupLogCheckbox and ManualCreateLogCheckbox reuse the words
            // of the section titles label5, label7 and label8 (General, Checkup, Analysis), each
            // through its own literal.
            GeneralLogCheckbox.Text = "General";
            CheckupLogCheckbox.Text = "Checkup";
            ManualCreateLogCheckbox.Text = "Analysis";
            // Checkupmode_txt, Installmode_txt and CheckpAdminRights_txt receive full sentences
            // about start modes and admin rights. These are also literals, not Translation
            // entries.
            Checkupmode_txt.Text = "Crystal X start in Checkup mode";
            Installmode_txt.Text = "Crystal X install updates and needs admin rights";
            CheckpAdminRights_txt.Text = "Crystal X needs admin rights to start Checkup";
            // Adding a string to an object list item converts the item with ToString, so no
            // explicit call is needed. Entry 10 ends with a space, giving "Analyze with
            // VirusTotal". If this read ran after Clear but before AddRange, the list would have
            // no entry 10.
            VirusTotal.Text = Translation.Items[10] + "VirusTotal";
            // CIMA's caption ends in "Valkyrie"; only the appended string decides what is shown,
            // not the control's name. The result is "Analyze with Valkyrie".
            CIMA.Text = Translation.Items[10] + "Valkyrie";
            CAMAS.Text = Translation.Items[10] + "CAMAS";
            // Intelligence is given "NictaTech" after the shared prefix, producing "Analyze with
            // NictaTech".
            Intelligence.Text = Translation.Items[10] + "NictaTech";
            // Fileintelligence gets the short "File Intelligence", while entries 72 to 74 and 105
            // spell out "Comodo File Intelligence". The caption is assembled here and does not
            // draw on those entries.
            Fileintelligence.Text = Translation.Items[10] + "File Intelligence";
            // With no string to concatenate, ToString is required to turn the object item into the
            // string that Text expects. Entry 11 is the whole caption, "Analyze with all
            // services".
            Allservices.Text = Translation.Items[11].ToString();
            // Entry 12, "Automatic analyze", is also used whole. It is the highest index read in
            // the method, so finishing needs at least 13 entries (indices 0 to 12), which the 117
            // added above provide.
            Automaticanalyze.Text = Translation.Items[12].ToString();
        }

        /// <summary>
        /// LanguageEnglish in Dutch.
        /// </summary>
        void LanguageDutch()
        {
            // The same reset as in the English method. When Dutch follows any other language,
            // clearing first is what places the Dutch strings at indices 0 to 116 and not after
            // the previous set.
            Translation.Items.Clear();
            // The 117 Dutch strings match the English ones position for position: index 10 is
            // "Analyseren met ", 11 is "Analyseren met alle services", 12 is "Automatische
            // analyse". Service names such as VirusTotal, Valkyrie, CAMAS, NictaTech and Comodo
            // File Intelligence stay untranslated inside the sentences. Spacing at the ends is
            // kept as in English. For example, index 6 " (100%) - Controle voltooid" still begins
            // with a space and index 16 "Tijd: " still ends with one, so text placed next to them
            // keeps the same spacing in either language.
            Translation.Items.AddRange(new object[] {
                "Status: Systeeminformatie verzamelen...Even geduld",
                "Status: Nieuwe update is beschikbaar",
                "Status: Crystal X staat in stand-bymodus",
                "Doorgaan",
                "Pauzeren",
                "Classificeren: ",
                " (100%) - Controle voltooid",
                "Status: Controle succesvol voltooid",
                "Controle",
                "Verdacht",
                "Analyseren met ",
                "Analyseren met alle services",
                "Automatische analyse",
                "Bestand ophalen voor ",
                "Bestand ophalen voltooid - ",
                "Status: NictaTech (Analyse voltooid) - ",
                "Tijd: ",
                "Analyseren...",
                "Resultaat voor bestand: ",
                "NictaTech-resultaat: ",
                "NictaTech-details:",
                "Verbinden met VirusTotal ",
                "Verbinden met Valkyrie ",
                "Verbinden met NictaTech ",
                "Verbinden met CAMAS ",
                "Bestand indienen bij VirusTotal ",
                "Bestand indienen bij Valkyrie ",
                "Bestand indienen bij CAMAS ",
                "Bestand opnieuw analyseren via VirusTotal ",
                "Status: VirusTotal (Analyseren...) - ",
                "Bestand opnieuw analyseren via Valkyrie ",
                "Status: Valkyrie (Analyseren...) - ",
                "Laatste rapport ophalen via VirusTotal ",
                "Laatste rapport ophalen via Valkyrie ",
                "Laatste rapport ophalen via CAMAS ",
                "Bestandsresultaat ophalen - VirusTotal ",
                "Status: VirusTotal (Resultaat opnieuw opvragen...) - ",
                "VirusTotal (Analyse voltooid)",
                "VirusTotal-resultaat: ",
                "VirusTotal-details:",
                "Status: VirusTotal (Analyse voltooid) - ",
                "Bestandsresultaat ophalen - Valkyrie ",
                "Status: Valkyrie (Analyse voltooid) - ",
                "Valkyrie-resultaat: ",
                "Valkyrie-details:",
                "Bestandsresultaat ophalen - CAMAS ",
                "CAMAS (Analyse voltooid) ",
                "CAMAS-resultaat: ",
                "CAMAS-details:",
                "CAMAS-fout ",
                "Mogelijke oorzaken van de fout:",
                "Oorzaak 1: Bestand te groot / > 20 mb",
                "Oorzaak 2: CIMA-server is niet bereikbaar",
                "Oorzaak 3: Internetverbinding is niet beschikbaar",
                "Succesvol verbonden met VirusTotal ",
                "Status: VirusTotal (Verbonden) - ",
                "Bestand ingediend - VirusTotal ",
                "Succesvol verbonden met Valkyrie ",
                "Status: Valkyrie (Verbonden) - ",
                "Succesvol verbonden met CAMAS",
                "Status: CAMAS (Verbonden) - ",
                "NictaTech-fout ",
                "Oorzaak 1: Verbinding geblokkeerd door DNS/Firewall",
                "Oorzaak 2: NictaTech-server is niet bereikbaar",
                "Oorzaak 3: Internetverbinding is niet beschikbaar",
                "Succesvol verbonden met NictaTech",
                "Status: NictaTech (Verbonden) - ",
                "Selecteer een bestand en klik op analyseren",
                "Versie: ",
                "Nieuwe update is beschikbaar",
                "Crystal X is up-to-date",
                "Analyse gestopt door gebruiker ",
                "Comodo File Intelligence (Analyse voltooid) ",
                "Comodo File Intelligence-resultaat: ",
                "Verbinden met Comodo File Intelligence ",
                "Online controleren: ",
                " bestanden - ",
                "Drop Zone instellen: Geef een map op voor de Drop Zone",
                "Downloads-integratie instellen: Geef een map op voor de Downloads-integratie",
                "Status: NictaTech (Analyse voltooid)",
                "- Tijd: ",
                "Selecteer eerst een bestand!",
                "Status: Valkyrie (Analyse voltooid)",
                "Status: CAMAS (Analyse voltooid)",
                "Status: CAMAS (Analyse voltooid) - ",
                "CAMAS: Fout - ",
                "NictaTech: Fout - ",
                "Comodo File Intelligence (Analyse voltooid)",
                "Status: Comodo File Intelligence (Analyse voltooid) - ",
                "VirusTotal (Analyse voltooid) ",
                "Controle gestart: ",
                "Controle voltooid: ",
                "Informatie - als optie ingeschakeld",
                "Crystal X wordt geminimaliseerd gestart bij het opstarten van het programma",
                "Tijdens het opstarten wordt automatisch op updates gecontroleerd",
                "Beschikbare update wordt automatisch geïnstalleerd",
                "Bestanden die in de map (opgegeven door gebruiker) worden geplaatst, worden automatisch geanalyseerd met de VirusTotal-service\nExtensies: .exe, .zip, .dll, .msi",
                "Gedownloade bestanden in de map (opgegeven door gebruiker) worden automatisch geanalyseerd met de VirusTotal-service\nExtensies: .exe, .zip, .dll, .msi",
                "[Online] geanalyseerd bestand met resultaat Veilig wordt getoond in het controlerapport",
                "[Online] geanalyseerd bestand met resultaat Verdacht wordt getoond in het controlerapport",
                "[Online] geanalyseerd bestand met resultaat Onbekend wordt getoond in het controlerapport",
                "VirusTotal-service wordt beschikbaar in Analyse",
                "Valkyrie-service wordt beschikbaar in Analyse",
                "CAMAS-service wordt beschikbaar in Analyse",
                "NictaTech-service wordt beschikbaar in Analyse",
                "Comodo File Intelligence-service wordt beschikbaar in Analyse",
                "Bestand wordt elke keer naar de services geüpload en geanalyseerd",
                "Automatische analyse wordt beschikbaar in Analyse.\nAnalyseer meerdere bestanden met één klik met alle services",
                "Programma maakt een activiteitenlogboek aan onder Gebeurtenissen",
                "Programma maakt een controlelogboek aan onder Gebeurtenissen",
                "Programma maakt een logboek van het analyseproces aan onder Gebeurtenissen",
                "Handleiding tonen om de 'Comodo File Intelligence'-service in te schakelen \nKlik op 'OK' om de handleiding te tonen of op 'Annuleren' om door te gaan met de configuratie.",
                "Gevoeligheid van de controle wordt hoger (aanbevolen voor gevorderde gebruikers)",
                "Controle wordt sneller (kritieke gebieden)",
                "Crystal X start automatisch bij het opstarten van Windows",
                "Controle wordt dagelijks automatisch uitgevoerd",
                "Status: Update downloaden - ",
            });
            // "Controle" serves both as this button caption and as entry 8, through two separate
            // literals. label7 and CheckupLogCheckbox below get the same word again.
            Checkup_btn.Text = "Controle";
            Settings_btn.Text = "Instellingen";
            Events_btn.Text = "Gebeurtenissen";
            FileManager_btn.Text = "Bestandsbeheer";
            // "Object" is the same word as in English, but it is still assigned. A previous call
            // such as LanguageEstonian may have left "Objekt", and only this assignment restores
            // the Dutch text.
            columnHeader1.Text = "Object";
            columnHeader2.Text = "Service";
            // columnHeader5 becomes "Classificatie", and columnHeader2 keeps the English word
            // "Service", assigned explicitly for the same reason.
            columnHeader5.Text = "Classificatie";
            columnHeader3.Text = "Object";
            CrystalX_lbl.Text = "Crystal X is een cloudgebaseerd classificatiesysteem om schadelijke programma's op uw computer te detecteren, te stoppen en te verwijderen";
            Stop_btn.Text = "Stoppen";
            Pause_btn.Text = "Pauzeren";
            CheckupRemove_btn.Text = "Verwijderen";
            CheckupIgnore_btn.Text = "Negeren";
            // Main_btn reads "Start" in Dutch, and the German and Swedish methods use the same
            // word, each through its own literal.
            Main_btn.Text = "Start";
            XAddFile_btn.Text = "Bestand toevoegen";
            XRemove_btn.Text = "Verwijderen";
            XAnalyze_btn.Text = "Analyseren";
            // "Details" is identical to the English caption, but the line is needed: without it,
            // switching from Estonian or Hungarian would leave that language's word on the link.
            Details_lnk.Text = "Details";
            Cancel_lnk.Text = "Annuleren";
            Skip_lnk.Text = "Overslaan";
            // The log captions use "Log" where the Events-section texts in entries 108 to 110 say
            // "logboek". Each literal stands on its own.
            Savelog_btn.Text = "Log opslaan";
            Clearlog_btn.Text = "Log wissen";
            Apply_btn.Text = "Toepassen";
            Defaults_btn.Text = "Standaard";
            // The ellipsis is again written into the literal, as in the English version.
            Open.Text = "Openen...";
            Website.Text = "Website";
            Updates.Text = "Controleren op updates";
            Exit.Text = "Afsluiten";
            AnalysisRemove.Text = "Verwijderen uit Analyse";
            // "Bestandsbeheer" matches the FileManager_btn caption set above, so the menu entry
            // and the button use the same Dutch name.
            AnalysisFileManager.Text = "Toevoegen aan Bestandsbeheer";
            AnalysisOpenFileLocation.Text = "Bestandslocatie openen";
            AnalysisClear.Text = "Analyse wissen";
            label5.Text = "Algemeen";
            label7.Text = "Controle";
            label8.Text = "Analyse";
            label9.Text = "Gebeurtenissen";
            // label10 becomes "Taal"; like the other section titles, this heading follows the
            // current language as soon as this method runs.
            label10.Text = "Taal";
            MinimizeonStartupCheckbox.Text = "Geminimaliseerd starten";
            StartwithWindowsChekbox.Text = "Starten met Windows";
            CheckUpdatesCheckbox.Text = "Updates controleren";
            InstallUpdatesCheckbox.Text = "Updates installeren";
            // The Drop Zone caption stays in its English form and matches the term in entry 77,
            // "Drop Zone instellen: Geef een map op voor de Drop Zone".
            DropZoneCheckbox.Text = "Drop Zone";
            // "Downloads-integratie" matches the wording of entry 78, so caption and setup prompt
            // agree only while both are edited together.
            DownloadsCheckbox.Text = "Downloads-integratie";
            AdvancedCheckupCheckbox.Text = "Geavanceerd";
            QuickModeCheckbox.Text = "Snelle modus";
            DailyCheckupCheckbox.Text = "Dagelijkse controle";
            // The three report captions use "Veilig", "Verdacht" and "Onbekend", the same words as
            // the result names in entries 98 to 100.
            ReportSafeCheckbox.Text = "Veilig melden";
            ReportSuspiciousCheckbox.Text = "Verdacht melden";
            ReportUnknownCheckbox.Text = "Onbekend melden";
            ManualReanalyzeCheckbox.Text = "Heranalyse";
            AutomaticReanalyzeCheckbox.Text = "Automatisch";
            GeneralLogCheckbox.Text = "Algemeen";
            CheckupLogCheckbox.Text = "Controle";
            ManualCreateLogCheckbox.Text = "Analyse";
            // These three sentence captions translate the English start-mode and admin-rights
            // texts; they are not taken from Translation.
            Checkupmode_txt.Text = "Crystal X start in controlemodus";
            Installmode_txt.Text = "Crystal X installeert updates en heeft beheerdersrechten nodig";
            CheckpAdminRights_txt.Text = "Crystal X heeft beheerdersrechten nodig om de controle te starten";
            // Entry 10 is now "Analyseren met ", so the caption becomes "Analyseren met
            // VirusTotal". The trailing space in the Dutch entry is what separates the two words.
            VirusTotal.Text = Translation.Items[10] + "VirusTotal";
            CIMA.Text = Translation.Items[10] + "Valkyrie";
            CAMAS.Text = Translation.Items[10] + "CAMAS";
            Intelligence.Text = Translation.Items[10] + "NictaTech";
            // The result is "Analyseren met File Intelligence"; the service name after the prefix
            // is the same in every language method.
            Fileintelligence.Text = Translation.Items[10] + "File Intelligence";
            // Entry 11 is used whole: "Analyseren met alle services".
            Allservices.Text = Translation.Items[11].ToString();
            // The last read, entry 12, gives "Automatische analyse". It relies on the Dutch list
            // having been added above in the same order as the English one.
            Automaticanalyze.Text = Translation.Items[12].ToString();
        }

        /// <summary>
        /// LanguageEnglish in Estonian.
        /// </summary>
        void LanguageEstonian()
        {
            // Clearing before the refill again keeps the Estonian strings at the start of the
            // list, where all positional reads look.
            Translation.Items.Clear();
            // Estonian entries at the same 117 positions. Index 10 is "Analüüsi teenusega ", 11 is
            // "Analüüsi kõigi teenustega", 12 is "Automaatne analüüs". Entries 53 and 64 are the
            // identical sentence "Põhjus 3: internetiühendus puudub", one in the CAMAS error group
            // and one in the NictaTech group. They stay as two positions; merging them would shift
            // every later index. Index 76 " faili - " keeps its leading and trailing spaces like
            // its English counterpart.
            Translation.Items.AddRange(new object[] {
                "Olek: süsteemiteabe kogumine... Palun oodake",
                "Olek: saadaval on uus värskendus",
                "Olek: Crystal X on ooterežiimis",
                "Jätka",
                "Paus",
                "Klassifitseerimine: ",
                " (100%) - Kontroll lõpetatud",
                "Olek: kontroll lõpetati edukalt",
                "Kontroll",
                "Kahtlane",
                "Analüüsi teenusega ",
                "Analüüsi kõigi teenustega",
                "Automaatne analüüs",
                "Faili hankimine: ",
                "Faili hankimine lõpetatud - ",
                "Olek: NictaTech (analüüs lõpetatud) - ",
                "Aeg: ",
                "Analüüsimine...",
                "Faili tulemus: ",
                "Teenuse NictaTech tulemus: ",
                "Teenuse NictaTech üksikasjad:",
                "Ühendumine teenusega VirusTotal ",
                "Ühendumine teenusega Valkyrie ",
                "Ühendumine teenusega NictaTech ",
                "Ühendumine teenusega CAMAS ",
                "Faili saatmine teenusele VirusTotal ",
                "Faili saatmine teenusele Valkyrie ",
                "Faili saatmine teenusele CAMAS ",
                "Faili uuesti analüüsimine teenusega VirusTotal ",
                "Olek: VirusTotal (analüüsimine...) - ",
                "Faili uuesti analüüsimine teenusega Valkyrie ",
                "Olek: Valkyrie (analüüsimine...) - ",
                "Viimase aruande hankimine teenusest VirusTotal ",
                "Viimase aruande hankimine teenusest Valkyrie ",
                "Viimase aruande hankimine teenusest CAMAS ",
                "Faili tulemuse hankimine - VirusTotal ",
                "Olek: VirusTotal (tulemuse uuesti pärimine...) - ",
                "VirusTotal (analüüs lõpetatud)",
                "Teenuse VirusTotal tulemus: ",
                "Teenuse VirusTotal üksikasjad:",
                "Olek: VirusTotal (analüüs lõpetatud) - ",
                "Faili tulemuse hankimine - Valkyrie ",
                "Olek: Valkyrie (analüüs lõpetatud) - ",
                "Teenuse Valkyrie tulemus: ",
                "Teenuse Valkyrie üksikasjad:",
                "Faili tulemuse hankimine - CAMAS ",
                "CAMAS (analüüs lõpetatud) ",
                "Teenuse CAMAS tulemus: ",
                "Teenuse CAMAS üksikasjad:",
                "Teenuse CAMAS viga ",
                "Võimalikud vea põhjused:",
                "Põhjus 1: fail on liiga suur / > 20 mb",
                "Põhjus 2: CIMA server ei tööta",
                "Põhjus 3: internetiühendus puudub",
                "Edukalt ühendatud teenusega VirusTotal ",
                "Olek: VirusTotal (ühendatud) - ",
                "Fail saadetud - VirusTotal ",
                "Edukalt ühendatud teenusega Valkyrie ",
                "Olek: Valkyrie (ühendatud) - ",
                "Edukalt ühendatud teenusega CAMAS",
                "Olek: CAMAS (ühendatud) - ",
                "Teenuse NictaTech viga ",
                "Põhjus 1: DNS/Firewall blokeeris ühenduse",
                "Põhjus 2: NictaTech server ei tööta",
                "Põhjus 3: internetiühendus puudub",
                "Edukalt ühendatud teenusega NictaTech",
                "Olek: NictaTech (ühendatud) - ",
                "Valige fail ja klõpsake nuppu Analüüsi",
                "Versioon: ",
                "Saadaval on uus värskendus",
                "Crystal X on ajakohane",
                "Kasutaja peatas analüüsi ",
                "Comodo File Intelligence (analüüs lõpetatud) ",
                "Teenuse Comodo File Intelligence tulemus: ",
                "Ühendumine teenusega Comodo File Intelligence ",
                "Veebikontroll: ",
                " faili - ",
                "Lohistusala seadistus: määrake lohistusala kaust",
                "Allalaadimiste integratsiooni seadistus: määrake allalaadimiste integratsiooni kaust",
                "Olek: NictaTech (analüüs lõpetatud)",
                "- Aeg: ",
                "Palun valige kõigepealt fail!",
                "Olek: Valkyrie (analüüs lõpetatud)",
                "Olek: CAMAS (analüüs lõpetatud)",
                "Olek: CAMAS (analüüs lõpetatud) - ",
                "CAMAS: viga - ",
                "NictaTech: viga - ",
                "Comodo File Intelligence (analüüs lõpetatud)",
                "Olek: Comodo File Intelligence (analüüs lõpetatud) - ",
                "VirusTotal (analüüs lõpetatud) ",
                "Kontroll alustatud: ",
                "Kontroll lõpetatud: ",
                "Teave - kui valik on lubatud",
                "Crystal X käivitub programmi käivitamisel minimeeritult",
                "Värskendusi kontrollitakse käivitamisel automaatselt",
                "Saadaolev värskendus installitakse automaatselt",
                "Kausta (kasutaja määratud) lohistatud failid analüüsitakse automaatselt teenusega VirusTotal\nLaiendid: .exe, .zip, .dll, .msi",
                "Kausta (kasutaja määratud) allalaaditud failid analüüsitakse automaatselt teenusega VirusTotal\nLaiendid: .exe, .zip, .dll, .msi",
                "Analüüsitud fail [veebis] tulemusega Ohutu kuvatakse kontrolli aruandes",
                "Analüüsitud fail [veebis] tulemusega Kahtlane kuvatakse kontrolli aruandes",
                "Analüüsitud fail [veebis] tulemusega Tundmatu kuvatakse kontrolli aruandes",
                "Teenus VirusTotal on analüüsis saadaval",
                "Teenus Valkyrie on analüüsis saadaval",
                "Teenus CAMAS on analüüsis saadaval",
                "Teenus NictaTech on analüüsis saadaval",
                "Teenus Comodo File Intelligence on analüüsis saadaval",
                "Fail laaditakse iga kord teenustesse üles ja analüüsitakse",
                "Automaatne analüüs on analüüsis saadaval.\nAnalüüsige mitu faili ühe klõpsuga kõigi teenustega",
                "Programm logib tegevused jaotisse Sündmused",
                "Programm logib kontrolli jaotisse Sündmused",
                "Programm logib analüüsiprotsessi jaotisse Sündmused",
                "Kuva juhend, kuidas lubada teenus 'Comodo File Intelligence' \nKlõpsake 'OK', et juhendit kuvada, või 'Loobu', et seadistamist jätkata.",
                "Kontrolli tundlikkus on suurem (soovitatav kogenud kasutajatele)",
                "Kontroll on kiirem (kriitilised alad)",
                "Crystal X käivitub Windowsi käivitamisel automaatselt",
                "Kontroll tehakse automaatselt iga päev",
                "Olek: värskenduse allalaadimine - ",
            });
            Checkup_btn.Text = "Kontroll";
            Settings_btn.Text = "Seaded";
            Events_btn.Text = "Sündmused";
            FileManager_btn.Text = "Failihaldur";
            // "Objekt" replaces the English "Object" on both column headers that carry it, set
            // here and three lines below.
            columnHeader1.Text = "Objekt";
            columnHeader2.Text = "Teenus";
            columnHeader5.Text = "Klassifikatsioon";
            columnHeader3.Text = "Objekt";
            // The translated description is longer than the English one and is assigned to the
            // same label without any change to its layout.
            CrystalX_lbl.Text = "Crystal X on pilvepõhine klassifitseerimissüsteem, mis tuvastab, peatab ja eemaldab teie arvutist pahatahtlikud programmid";
            Stop_btn.Text = "Peata";
            Pause_btn.Text = "Paus";
            CheckupRemove_btn.Text = "Eemalda";
            CheckupIgnore_btn.Text = "Ignoreeri";
            // Main_btn becomes "Avaleht", while the German, Dutch and Swedish methods use "Start".
            Main_btn.Text = "Avaleht";
            XAddFile_btn.Text = "Lisa fail";
            XRemove_btn.Text = "Eemalda";
            XAnalyze_btn.Text = "Analüüsi";
            // Details_lnk gets a translated word here, which is why every other language method
            // must assign this link too.
            Details_lnk.Text = "Üksikasjad";
            Cancel_lnk.Text = "Loobu";
            // Skip_lnk's caption has two words, "Jäta vahele"; the link shows whatever length the
            // literal has.
            Skip_lnk.Text = "Jäta vahele";
            Savelog_btn.Text = "Salvesta logi";
            Clearlog_btn.Text = "Tühjenda logi";
            Apply_btn.Text = "Rakenda";
            Defaults_btn.Text = "Vaikesätted";
            Open.Text = "Ava...";
            Website.Text = "Veebisait";
            Updates.Text = "Otsi värskendusi";
            Exit.Text = "Välju";
            AnalysisRemove.Text = "Eemalda analüüsist";
            // "Failihaldurisse" matches the "Failihaldur" caption of FileManager_btn, so the menu
            // entry names the same view as the button.
            AnalysisFileManager.Text = "Lisa failihaldurisse";
            AnalysisOpenFileLocation.Text = "Ava faili asukoht";
            AnalysisClear.Text = "Tühjenda analüüs";
            label5.Text = "Üldine";
            label7.Text = "Kontroll";
            label8.Text = "Analüüs";
            label9.Text = "Sündmused";
            // label10 shows "Keel", the Estonian word for language.
            label10.Text = "Keel";
            MinimizeonStartupCheckbox.Text = "Minimeeri käivitamisel";
            StartwithWindowsChekbox.Text = "Käivita koos Windowsiga";
            CheckUpdatesCheckbox.Text = "Otsi värskendusi";
            InstallUpdatesCheckbox.Text = "Installi värskendused";
            // Unlike the Dutch, German and Swedish methods, the Drop Zone caption is translated,
            // as "Lohistusala". Entry 77's setup prompt uses the same word.
            DropZoneCheckbox.Text = "Lohistusala";
            // "Allalaadimiste integratsioon" matches the term in entry 78.
            DownloadsCheckbox.Text = "Allalaadimiste integratsioon";
            AdvancedCheckupCheckbox.Text = "Täpsem";
            QuickModeCheckbox.Text = "Kiirrežiim";
            DailyCheckupCheckbox.Text = "Igapäevane kontroll";
            // The three report captions use the stems of "Ohutu", "Kahtlane" and "Tundmatu", the
            // result names in entries 98 to 100.
            ReportSafeCheckbox.Text = "Teata ohututest";
            ReportSuspiciousCheckbox.Text = "Teata kahtlastest";
            ReportUnknownCheckbox.Text = "Teata tundmatutest";
            ManualReanalyzeCheckbox.Text = "Analüüsi uuesti";
            AutomaticReanalyzeCheckbox.Text = "Automaatne";
            GeneralLogCheckbox.Text = "Üldine";
            CheckupLogCheckbox.Text = "Kontroll";
            ManualCreateLogCheckbox.Text = "Analüüs";
            // These three full sentences are Estonian literals for start mode and admin rights.
            Checkupmode_txt.Text = "Crystal X käivitub kontrollirežiimis";
            Installmode_txt.Text = "Crystal X installib värskendusi ja vajab administraatori õigusi";
            CheckpAdminRights_txt.Text = "Crystal X vajab kontrolli alustamiseks administraatori õigusi";
            // Entry 10, "Analüüsi teenusega ", plus the service name gives "Analüüsi teenusega
            // VirusTotal".
            VirusTotal.Text = Translation.Items[10] + "VirusTotal";
            CIMA.Text = Translation.Items[10] + "Valkyrie";
            CAMAS.Text = Translation.Items[10] + "CAMAS";
            Intelligence.Text = Translation.Items[10] + "NictaTech";
            // The result is "Analüüsi teenusega File Intelligence".
            Fileintelligence.Text = Translation.Items[10] + "File Intelligence";
            // Entry 11 is used whole: "Analüüsi kõigi teenustega".
            Allservices.Text = Translation.Items[11].ToString();
            // The last list read, entry 12, "Automaatne analüüs".
            Automaticanalyze.Text = Translation.Items[12].ToString();
        }

        /// <summary>
        /// LanguageEnglish in German.
        /// </summary>
        void LanguageGerman()
        {
            // Reset before refill, as in the other language methods, so the German strings start
            // at index 0.
            Translation.Items.Clear();
            // German entries in the same 117 positions. Index 10 is "Analysieren mit ", while
            // index 11 is "Mit allen Diensten analysieren", with the verb at the end. Because
            // entry 11 is stored and used as a whole sentence, it can order its words freely
            // instead of having to extend entry 10. Index 4 is "Pause", the same as in English.
            // Index 16 "Zeit: " and index 80 "- Zeit: " stay two separate positions, just as
            // "Time: " and "- Time: " do in English.
            Translation.Items.AddRange(new object[] {
                "Status: Systeminformationen werden gesammelt...Bitte warten",
                "Status: Neues Update ist verfügbar",
                "Status: Crystal X ist im Standby-Modus",
                "Fortsetzen",
                "Pause",
                "Klassifizierung: ",
                " (100%) - Überprüfung abgeschlossen",
                "Status: Überprüfung erfolgreich abgeschlossen",
                "Überprüfung",
                "Verdächtig",
                "Analysieren mit ",
                "Mit allen Diensten analysieren",
                "Automatische Analyse",
                "Datei wird abgerufen für ",
                "Datei abgerufen - ",
                "Status: NictaTech (Analyse abgeschlossen) - ",
                "Zeit: ",
                "Analysiere...",
                "Ergebnis für Datei: ",
                "NictaTech-Ergebnis: ",
                "NictaTech-Details:",
                "Verbinde mit VirusTotal ",
                "Verbinde mit Valkyrie ",
                "Verbinde mit NictaTech ",
                "Verbinde mit CAMAS ",
                "Datei wird an VirusTotal übermittelt ",
                "Datei wird an Valkyrie übermittelt ",
                "Datei wird an CAMAS übermittelt ",
                "Datei wird erneut analysiert über VirusTotal ",
                "Status: VirusTotal (Analysiere...) - ",
                "Datei wird erneut analysiert über Valkyrie ",
                "Status: Valkyrie (Analysiere...) - ",
                "Letzter Bericht wird abgerufen über VirusTotal ",
                "Letzter Bericht wird abgerufen über Valkyrie ",
                "Letzter Bericht wird abgerufen über CAMAS ",
                "Dateiergebnis wird abgerufen - VirusTotal ",
                "Status: VirusTotal (Ergebnis wird erneut abgefragt...) - ",
                "VirusTotal (Analyse abgeschlossen)",
                "VirusTotal-Ergebnis: ",
                "VirusTotal-Details:",
                "Status: VirusTotal (Analyse abgeschlossen) - ",
                "Dateiergebnis wird abgerufen - Valkyrie ",
                "Status: Valkyrie (Analyse abgeschlossen) - ",
                "Valkyrie-Ergebnis: ",
                "Valkyrie-Details:",
                "Dateiergebnis wird abgerufen - CAMAS ",
                "CAMAS (Analyse abgeschlossen) ",
                "CAMAS-Ergebnis: ",
                "CAMAS-Details:",
                "CAMAS-Fehler ",
                "Mögliche Fehlerursachen:",
                "Ursache 1: Datei zu groß / > 20 mb",
                "Ursache 2: CIMA-Server nicht erreichbar",
                "Ursache 3: Keine Internetverbindung verfügbar",
                "Erfolgreich mit VirusTotal verbunden ",
                "Status: VirusTotal (Verbunden) - ",
                "Datei übermittelt - VirusTotal ",
                "Erfolgreich mit Valkyrie verbunden ",
                "Status: Valkyrie (Verbunden) - ",
                "Erfolgreich mit CAMAS verbunden",
                "Status: CAMAS (Verbunden) - ",
                "NictaTech-Fehler ",
                "Ursache 1: Verbindung durch DNS/Firewall blockiert",
                "Ursache 2: NictaTech-Server nicht erreichbar",
                "Ursache 3: Keine Internetverbindung verfügbar",
                "Erfolgreich mit NictaTech verbunden",
                "Status: NictaTech (Verbunden) - ",
                "Datei auswählen und auf Analysieren klicken",
                "Version: ",
                "Neues Update ist verfügbar",
                "Crystal X ist auf dem neuesten Stand",
                "Analyse vom Benutzer abgebrochen ",
                "Comodo File Intelligence (Analyse abgeschlossen) ",
                "Comodo File Intelligence-Ergebnis: ",
                "Verbinde mit Comodo File Intelligence ",
                "Online-Prüfung: ",
                " Dateien - ",
                "Drop Zone einrichten: Ordner für die Drop Zone angeben",
                "Downloads-Integration einrichten: Ordner für die Downloads-Integration angeben",
                "Status: NictaTech (Analyse abgeschlossen)",
                "- Zeit: ",
                "Bitte zuerst eine Datei auswählen!",
                "Status: Valkyrie (Analyse abgeschlossen)",
                "Status: CAMAS (Analyse abgeschlossen)",
                "Status: CAMAS (Analyse abgeschlossen) - ",
                "CAMAS: Fehler - ",
                "NictaTech: Fehler - ",
                "Comodo File Intelligence (Analyse abgeschlossen)",
                "Status: Comodo File Intelligence (Analyse abgeschlossen) - ",
                "VirusTotal (Analyse abgeschlossen) ",
                "Überprüfung gestartet: ",
                "Überprüfung abgeschlossen: ",
                "Information - wenn Option aktiviert",
                "Crystal X wird beim Programmstart minimiert gestartet",
                "Beim Start wird automatisch nach Updates gesucht",
                "Verfügbare Updates werden automatisch installiert",
                "Im (vom Benutzer festgelegten) Ordner abgelegte Dateien werden automatisch mit dem VirusTotal-Dienst analysiert\nErweiterungen: .exe, .zip, .dll, .msi",
                "In den (vom Benutzer festgelegten) Ordner heruntergeladene Dateien werden automatisch mit dem VirusTotal-Dienst analysiert\nErweiterungen: .exe, .zip, .dll, .msi",
                "[Online] analysierte Dateien mit Ergebnis Sicher werden im Überprüfungsbericht angezeigt",
                "[Online] analysierte Dateien mit Ergebnis Verdächtig werden im Überprüfungsbericht angezeigt",
                "[Online] analysierte Dateien mit Ergebnis Unbekannt werden im Überprüfungsbericht angezeigt",
                "Der VirusTotal-Dienst wird in der Analyse verfügbar sein",
                "Der Valkyrie-Dienst wird in der Analyse verfügbar sein",
                "Der CAMAS-Dienst wird in der Analyse verfügbar sein",
                "Der NictaTech-Dienst wird in der Analyse verfügbar sein",
                "Der Comodo File Intelligence-Dienst wird in der Analyse verfügbar sein",
                "Die Datei wird jedes Mal an die Dienste hochgeladen und analysiert",
                "Die automatische Analyse wird in der Analyse verfügbar sein.\nMehrere Dateien mit nur einem Klick mit allen Diensten analysieren",
                "Das Programm protokolliert die Aktivität unter Ereignisse",
                "Das Programm protokolliert die Überprüfung unter Ereignisse",
                "Das Programm protokolliert den Analysevorgang unter Ereignisse",
                "Anleitung zum Aktivieren des Dienstes 'Comodo File Intelligence' anzeigen \nKlicken Sie auf 'OK', um die Anleitung anzuzeigen, oder auf 'Abbrechen', um mit der Konfiguration fortzufahren.",
                "Die Empfindlichkeit der Überprüfung wird höher sein (empfohlen für fortgeschrittene Benutzer)",
                "Die Überprüfung wird schneller sein (kritische Bereiche)",
                "Crystal X wird automatisch beim Windows-Start gestartet",
                "Die Überprüfung wird täglich automatisch durchgeführt",
                "Status: Update wird heruntergeladen - ",
            });
            // "Überprüfung" is used here, for entry 8, and again for label7 and
            // CheckupLogCheckbox, each time as its own literal.
            Checkup_btn.Text = "Überprüfung";
            Settings_btn.Text = "Einstellungen";
            Events_btn.Text = "Ereignisse";
            FileManager_btn.Text = "Dateimanager";
            columnHeader1.Text = "Objekt";
            // columnHeader2 becomes "Dienst", the word that also appears in entries 101 to 105
            // ("Der VirusTotal-Dienst ...").
            columnHeader2.Text = "Dienst";
            columnHeader5.Text = "Klassifizierung";
            columnHeader3.Text = "Objekt";
            CrystalX_lbl.Text = "Crystal X ist ein Cloud-basiertes Klassifizierungssystem, das schädliche Programme auf Ihrem Computer erkennt, stoppt und entfernt";
            // "Stopp" is the stop caption; Pause_btn below keeps the same word as English.
            Stop_btn.Text = "Stopp";
            // "Pause" equals German entry 4, as in English; the button still receives its own
            // literal.
            Pause_btn.Text = "Pause";
            CheckupRemove_btn.Text = "Entfernen";
            CheckupIgnore_btn.Text = "Ignorieren";
            // Main_btn shows "Start" in German as well, matching the Dutch and Swedish methods.
            Main_btn.Text = "Start";
            XAddFile_btn.Text = "Datei hinzufügen";
            XRemove_btn.Text = "Entfernen";
            XAnalyze_btn.Text = "Analysieren";
            // "Details" is the same as in English, but it is assigned again so that a switch from
            // Estonian or Hungarian replaces the previous word.
            Details_lnk.Text = "Details";
            Cancel_lnk.Text = "Abbrechen";
            Skip_lnk.Text = "Überspringen";
            Savelog_btn.Text = "Protokoll speichern";
            Clearlog_btn.Text = "Protokoll leeren";
            Apply_btn.Text = "Übernehmen";
            Defaults_btn.Text = "Standard";
            Open.Text = "Öffnen...";
            // Website becomes "Webseite".
            Website.Text = "Webseite";
            Updates.Text = "Nach Updates suchen";
            Exit.Text = "Beenden";
            AnalysisRemove.Text = "Aus Analyse entfernen";
            AnalysisFileManager.Text = "Zum Dateimanager hinzufügen";
            AnalysisOpenFileLocation.Text = "Dateispeicherort öffnen";
            AnalysisClear.Text = "Analyse leeren";
            label5.Text = "Allgemein";
            label7.Text = "Überprüfung";
            label8.Text = "Analyse";
            label9.Text = "Ereignisse";
            // label10 shows "Sprache".
            label10.Text = "Sprache";
            MinimizeonStartupCheckbox.Text = "Minimiert starten";
            StartwithWindowsChekbox.Text = "Mit Windows starten";
            CheckUpdatesCheckbox.Text = "Nach Updates suchen";
            InstallUpdatesCheckbox.Text = "Updates installieren";
            // "Drop Zone" stays in English, as it does in entry 77's German prompt, "Drop Zone
            // einrichten: ...".
            DropZoneCheckbox.Text = "Drop Zone";
            // "Downloads-Integration" matches entry 78.
            DownloadsCheckbox.Text = "Downloads-Integration";
            AdvancedCheckupCheckbox.Text = "Erweitert";
            QuickModeCheckbox.Text = "Schnellmodus";
            DailyCheckupCheckbox.Text = "Tägliche Überprüfung";
            // The report captions use "Sichere", "Verdächtige" and "Unbekannte", matching entries
            // 98 to 100 and entry 9, "Verdächtig".
            ReportSafeCheckbox.Text = "Sichere melden";
            ReportSuspiciousCheckbox.Text = "Verdächtige melden";
            ReportUnknownCheckbox.Text = "Unbekannte melden";
            ManualReanalyzeCheckbox.Text = "Erneut analysieren";
            AutomaticReanalyzeCheckbox.Text = "Automatisch";
            GeneralLogCheckbox.Text = "Allgemein";
            CheckupLogCheckbox.Text = "Überprüfung";
            ManualCreateLogCheckbox.Text = "Analyse";
            // These three German sentences cover start mode and admin rights; they are literals,
            // not list entries.
            Checkupmode_txt.Text = "Crystal X startet im Überprüfungsmodus";
            Installmode_txt.Text = "Crystal X installiert Updates und benötigt Administratorrechte";
            CheckpAdminRights_txt.Text = "Crystal X benötigt Administratorrechte, um die Überprüfung zu starten";
            // "Analysieren mit " plus the service name gives "Analysieren mit VirusTotal".
            VirusTotal.Text = Translation.Items[10] + "VirusTotal";
            CIMA.Text = Translation.Items[10] + "Valkyrie";
            CAMAS.Text = Translation.Items[10] + "CAMAS";
            Intelligence.Text = Translation.Items[10] + "NictaTech";
            // The result is "Analysieren mit File Intelligence".
            Fileintelligence.Text = Translation.Items[10] + "File Intelligence";
            // Entry 11 taken whole: "Mit allen Diensten analysieren".
            Allservices.Text = Translation.Items[11].ToString();
            // Entry 12: "Automatische Analyse".
            Automaticanalyze.Text = Translation.Items[12].ToString();
        }

        /// <summary>
        /// LanguageEnglish in Hungarian.
        /// </summary>
        void LanguageHungarian()
        {
            // The list is emptied first so the Hungarian strings occupy indices 0 to 116.
            Translation.Items.Clear();
            // Hungarian entries at the same 117 positions. Index 10 is "Elemzés ezzel: ", ending
            // in a colon and a space, and index 11 is "Elemzés minden szolgáltatással". Index 76
            // is " fájl - ", with the leading space kept. Index 0 "Állapot: ..." and the other
            // status entries keep their prefix. Entries 53 and 64 hold the same sentence about the
            // internet connection in two positions.
            Translation.Items.AddRange(new object[] {
                "Állapot: Rendszerinformációk gyűjtése...Kérem, várjon",
                "Állapot: Új frissítés érhető el",
                "Állapot: A Crystal X készenléti módban van",
                "Folytatás",
                "Szünet",
                "Osztályozás: ",
                " (100%) - Ellenőrzés befejezve",
                "Állapot: Az ellenőrzés sikeresen befejeződött",
                "Ellenőrzés",
                "Gyanús",
                "Elemzés ezzel: ",
                "Elemzés minden szolgáltatással",
                "Automatikus elemzés",
                "Fájl lekérése ehhez: ",
                "Fájl lekérése befejezve - ",
                "Állapot: NictaTech (Elemzés befejezve) - ",
                "Idő: ",
                "Elemzés...",
                "A fájl eredménye: ",
                "NictaTech eredmény: ",
                "NictaTech részletek:",
                "Csatlakozás a VirusTotal szolgáltatáshoz ",
                "Csatlakozás a Valkyrie szolgáltatáshoz ",
                "Csatlakozás a NictaTech szolgáltatáshoz ",
                "Csatlakozás a CAMAS szolgáltatáshoz ",
                "Fájl beküldése a VirusTotal szolgáltatásnak ",
                "Fájl beküldése a Valkyrie szolgáltatásnak ",
                "Fájl beküldése a CAMAS szolgáltatásnak ",
                "Fájl újraelemzése a VirusTotal szolgáltatással ",
                "Állapot: VirusTotal (Elemzés...) - ",
                "Fájl újraelemzése a Valkyrie szolgáltatással ",
                "Állapot: Valkyrie (Elemzés...) - ",
                "Legutóbbi jelentés lekérése a VirusTotal szolgáltatástól ",
                "Legutóbbi jelentés lekérése a Valkyrie szolgáltatástól ",
                "Legutóbbi jelentés lekérése a CAMAS szolgáltatástól ",
                "Fájleredmény lekérése - VirusTotal ",
                "Állapot: VirusTotal (Eredmény újralekérdezése...) - ",
                "VirusTotal (Elemzés befejezve)",
                "VirusTotal eredmény: ",
                "VirusTotal részletek:",
                "Állapot: VirusTotal (Elemzés befejezve) - ",
                "Fájleredmény lekérése - Valkyrie ",
                "Állapot: Valkyrie (Elemzés befejezve) - ",
                "Valkyrie eredmény: ",
                "Valkyrie részletek:",
                "Fájleredmény lekérése - CAMAS ",
                "CAMAS (Elemzés befejezve) ",
                "CAMAS eredmény: ",
                "CAMAS részletek:",
                "CAMAS hiba ",
                "Lehetséges hibaokok:",
                "1. ok: A fájl mérete túl nagy / > 20 mb",
                "2. ok: A CIMA szerver nem elérhető",
                "3. ok: Az internetkapcsolat nem érhető el",
                "Sikeres csatlakozás a VirusTotal szolgáltatáshoz ",
                "Állapot: VirusTotal (Csatlakozva) - ",
                "Fájl beküldve - VirusTotal ",
                "Sikeres csatlakozás a Valkyrie szolgáltatáshoz ",
                "Állapot: Valkyrie (Csatlakozva) - ",
                "Sikeres csatlakozás a CAMAS szolgáltatáshoz",
                "Állapot: CAMAS (Csatlakozva) - ",
                "NictaTech hiba ",
                "1. ok: A kapcsolatot a DNS/Firewall blokkolja",
                "2. ok: A NictaTech szerver nem elérhető",
                "3. ok: Az internetkapcsolat nem érhető el",
                "Sikeres csatlakozás a NictaTech szolgáltatáshoz",
                "Állapot: NictaTech (Csatlakozva) - ",
                "Válasszon ki egy fájlt, és kattintson az Elemzés gombra",
                "Verzió: ",
                "Új frissítés érhető el",
                "A Crystal X naprakész",
                "Az elemzést a felhasználó leállította ",
                "Comodo File Intelligence (Elemzés befejezve) ",
                "Comodo File Intelligence eredmény: ",
                "Csatlakozás a Comodo File Intelligence szolgáltatáshoz ",
                "Online ellenőrzés: ",
                " fájl - ",
                "Behúzási zóna beállítása: Adja meg a behúzási zóna mappáját",
                "Letöltés-integráció beállítása: Adja meg a letöltés-integráció mappáját",
                "Állapot: NictaTech (Elemzés befejezve)",
                "- Idő: ",
                "Először válasszon ki egy fájlt!",
                "Állapot: Valkyrie (Elemzés befejezve)",
                "Állapot: CAMAS (Elemzés befejezve)",
                "Állapot: CAMAS (Elemzés befejezve) - ",
                "CAMAS: Hiba - ",
                "NictaTech: Hiba - ",
                "Comodo File Intelligence (Elemzés befejezve)",
                "Állapot: Comodo File Intelligence (Elemzés befejezve) - ",
                "VirusTotal (Elemzés befejezve) ",
                "Ellenőrzés elindítva: ",
                "Ellenőrzés befejezve: ",
                "Információ - ha a beállítás engedélyezve van",
                "A Crystal X a program indításakor kis méretben (minimalizálva) indul",
                "Indításkor automatikusan megtörténik a frissítések keresése",
                "Az elérhető frissítés automatikusan települ",
                "A (felhasználó által megadott) mappába behúzott fájlokat a VirusTotal szolgáltatás automatikusan elemzi\nKiterjesztések: .exe, .zip, .dll, .msi",
                "A (felhasználó által megadott) mappába letöltött fájlokat a VirusTotal szolgáltatás automatikusan elemzi\nKiterjesztések: .exe, .zip, .dll, .msi",
                "Az [online] elemzett, Biztonságos eredményű fájl megjelenik az ellenőrzési jelentésben",
                "Az [online] elemzett, Gyanús eredményű fájl megjelenik az ellenőrzési jelentésben",
                "Az [online] elemzett, Ismeretlen eredményű fájl megjelenik az ellenőrzési jelentésben",
                "A VirusTotal szolgáltatás elérhető lesz az Elemzésben",
                "A Valkyrie szolgáltatás elérhető lesz az Elemzésben",
                "A CAMAS szolgáltatás elérhető lesz az Elemzésben",
                "A NictaTech szolgáltatás elérhető lesz az Elemzésben",
                "A Comodo File Intelligence szolgáltatás elérhető lesz az Elemzésben",
                "A fájl minden alkalommal feltöltődik a szolgáltatásokba, és elemzésre kerül",
                "Az automatikus elemzés elérhető lesz az Elemzésben.\nTöbb fájl elemzése egyetlen kattintással, minden szolgáltatással",
                "A program naplót készít a tevékenységről az Események alatt",
                "A program naplót készít az ellenőrzésről az Események alatt",
                "A program naplót készít az elemzési folyamatról az Események alatt",
                "Útmutató a 'Comodo File Intelligence' szolgáltatás engedélyezéséhez \nKattintson az 'OK' gombra az útmutató megjelenítéséhez, vagy a 'Mégse' gombra a beállítás folytatásához.",
                "Az ellenőrzés érzékenysége nagyobb lesz (haladó felhasználóknak ajánlott)",
                "Az ellenőrzés gyorsabb lesz (kritikus területek)",
                "A Crystal X automatikusan elindul a Windows indulásakor",
                "Az ellenőrzés naponta automatikusan lefut",
                "Állapot: Frissítés letöltése - ",
            });
            // Button captions start here; "Ellenőrzés" also appears as entry 8, label7 and
            // CheckupLogCheckbox.
            Checkup_btn.Text = "Ellenőrzés";
            Settings_btn.Text = "Beállítások";
            Events_btn.Text = "Események";
            FileManager_btn.Text = "Fájlkezelő";
            // Both Object headers become "Objektum"; columnHeader3 is set a few lines below.
            columnHeader1.Text = "Objektum";
            columnHeader2.Text = "Szolgáltatás";
            // columnHeader5 becomes "Besorolás", a different word from "Osztályozás" used in entry
            // 5 ("Osztályozás: "). The header and the entry are independent literals.
            columnHeader5.Text = "Besorolás";
            columnHeader3.Text = "Objektum";
            // The description sentence is assigned unchanged in length to the same label.
            CrystalX_lbl.Text = "A Crystal X egy felhőalapú osztályozó rendszer, amely észleli, leállítja és eltávolítja a kártékony programokat a számítógépéről";
            Stop_btn.Text = "Leállítás";
            Pause_btn.Text = "Szünet";
            CheckupRemove_btn.Text = "Eltávolítás";
            // CheckupIgnore_btn gets "Mellőzés".
            CheckupIgnore_btn.Text = "Mellőzés";
            // Main_btn becomes "Főoldal".
            Main_btn.Text = "Főoldal";
            XAddFile_btn.Text = "Fájl hozzáadása";
            XRemove_btn.Text = "Eltávolítás";
            XAnalyze_btn.Text = "Elemzés";
            Details_lnk.Text = "Részletek";
            // "Mégse" for Cancel_lnk is the same word used in entry 111's tutorial prompt, which
            // refers to the cancel choice.
            Cancel_lnk.Text = "Mégse";
            Skip_lnk.Text = "Kihagyás";
            Savelog_btn.Text = "Napló mentése";
            Clearlog_btn.Text = "Napló törlése";
            Apply_btn.Text = "Alkalmaz";
            Defaults_btn.Text = "Alapértékek";
            Open.Text = "Megnyitás...";
            Website.Text = "Weboldal";
            Updates.Text = "Frissítések keresése";
            Exit.Text = "Kilépés";
            AnalysisRemove.Text = "Eltávolítás az elemzésből";
            AnalysisFileManager.Text = "Hozzáadás a fájlkezelőhöz";
            AnalysisOpenFileLocation.Text = "Fájl helyének megnyitása";
            AnalysisClear.Text = "Elemzés törlése";
            label5.Text = "Általános";
            label7.Text = "Ellenőrzés";
            label8.Text = "Elemzés";
            label9.Text = "Események";
            // label10 shows "Nyelv".
            label10.Text = "Nyelv";
            MinimizeonStartupCheckbox.Text = "Minimalizálás indításkor";
            StartwithWindowsChekbox.Text = "Indítás a Windows-zal";
            CheckUpdatesCheckbox.Text = "Frissítések keresése";
            InstallUpdatesCheckbox.Text = "Frissítések telepítése";
            // The Drop Zone caption is translated as "Behúzási zóna", the same term as in entry
            // 77's setup prompt.
            DropZoneCheckbox.Text = "Behúzási zóna";
            // "Letöltés-integráció" matches entry 78.
            DownloadsCheckbox.Text = "Letöltés-integráció";
            AdvancedCheckupCheckbox.Text = "Speciális";
            QuickModeCheckbox.Text = "Gyors mód";
            DailyCheckupCheckbox.Text = "Napi ellenőrzés";
            // The report captions use "Biztonságosak", "Gyanúsak" and "Ismeretlenek", in line with
            // entries 98 to 100 and entry 9, "Gyanús".
            ReportSafeCheckbox.Text = "Biztonságosak jelentése";
            ReportSuspiciousCheckbox.Text = "Gyanúsak jelentése";
            ReportUnknownCheckbox.Text = "Ismeretlenek jelentése";
            ManualReanalyzeCheckbox.Text = "Újraelemzés";
            AutomaticReanalyzeCheckbox.Text = "Automatikus";
            GeneralLogCheckbox.Text = "Általános";
            CheckupLogCheckbox.Text = "Ellenőrzés";
            ManualCreateLogCheckbox.Text = "Elemzés";
            // Three Hungarian sentences for start mode and admin rights, assigned as literals.
            Checkupmode_txt.Text = "A Crystal X Ellenőrzés módban indul";
            Installmode_txt.Text = "A Crystal X frissítéseket telepít, és rendszergazdai jogokra van szüksége";
            CheckpAdminRights_txt.Text = "A Crystal X-nek rendszergazdai jogokra van szüksége az ellenőrzés indításához";
            // With the colon in entry 10, the caption reads "Elemzés ezzel: VirusTotal"; the
            // entry's own trailing space separates the two parts.
            VirusTotal.Text = Translation.Items[10] + "VirusTotal";
            CIMA.Text = Translation.Items[10] + "Valkyrie";
            CAMAS.Text = Translation.Items[10] + "CAMAS";
            Intelligence.Text = Translation.Items[10] + "NictaTech";
            // The result is "Elemzés ezzel: File Intelligence".
            Fileintelligence.Text = Translation.Items[10] + "File Intelligence";
            // Entry 11 taken whole: "Elemzés minden szolgáltatással".
            Allservices.Text = Translation.Items[11].ToString();
            // Entry 12: "Automatikus elemzés".
            Automaticanalyze.Text = Translation.Items[12].ToString();
        }

        /// <summary>
        /// LanguageEnglish in Swedish.
        /// </summary>
        void LanguageSwedish()
        {
            // Clearing first keeps the Swedish strings at indices 0 to 116, where the positional
            // reads below and elsewhere look.
            Translation.Items.Clear();
            // Swedish entries in the same 117 positions. Index 4 is "Pausa", the same word that
            // Pause_btn gets below, and index 10 is "Analysera med ". Spacing follows English
            // exactly. Index 54 "Ansluten till VirusTotal " ends with a space, while index 59
            // "Ansluten till CAMAS" does not, mirroring "Connected successfully to VirusTotal "
            // and "Connected successfully to CAMAS". Index 89 "VirusTotal (Analysen är klar) "
            // keeps the trailing space that sets it apart from index 37.
            Translation.Items.AddRange(new object[] {
                "Status: Samlar in systeminformation...Vänta",
                "Status: En ny uppdatering finns tillgänglig",
                "Status: Crystal X är i vänteläge",
                "Fortsätt",
                "Pausa",
                "Klassificerar: ",
                " (100%) - Kontrollen är klar",
                "Status: Kontrollen slutfördes utan fel",
                "Kontroll",
                "Misstänkt",
                "Analysera med ",
                "Analysera med alla tjänster",
                "Automatisk analys",
                "Hämtar fil för ",
                "Filen har hämtats - ",
                "Status: NictaTech (Analysen är klar) - ",
                "Tid: ",
                "Analyserar...",
                "Resultat för fil: ",
                "NictaTech-resultat: ",
                "NictaTech-detaljer:",
                "Ansluter till VirusTotal ",
                "Ansluter till Valkyrie ",
                "Ansluter till NictaTech ",
                "Ansluter till CAMAS ",
                "Skickar fil till VirusTotal ",
                "Skickar fil till Valkyrie ",
                "Skickar fil till CAMAS ",
                "Analyserar om filen via VirusTotal ",
                "Status: VirusTotal (Analyserar...) - ",
                "Analyserar om filen via Valkyrie ",
                "Status: Valkyrie (Analyserar...) - ",
                "Hämtar senaste rapport via VirusTotal ",
                "Hämtar senaste rapport via Valkyrie ",
                "Hämtar senaste rapport via CAMAS ",
                "Hämtar filresultat - VirusTotal ",
                "Status: VirusTotal (Hämtar resultat igen...) - ",
                "VirusTotal (Analysen är klar)",
                "VirusTotal-resultat: ",
                "VirusTotal-detaljer:",
                "Status: VirusTotal (Analysen är klar) - ",
                "Hämtar filresultat - Valkyrie ",
                "Status: Valkyrie (Analysen är klar) - ",
                "Valkyrie-resultat: ",
                "Valkyrie-detaljer:",
                "Hämtar filresultat - CAMAS ",
                "CAMAS (Analysen är klar) ",
                "CAMAS-resultat: ",
                "CAMAS-detaljer:",
                "CAMAS-fel ",
                "Möjliga orsaker till felet:",
                "Orsak 1: Filen är för stor / > 20 mb",
                "Orsak 2: CIMA-servern är nere",
                "Orsak 3: Internetanslutning saknas",
                "Ansluten till VirusTotal ",
                "Status: VirusTotal (Ansluten) - ",
                "Filen har skickats - VirusTotal ",
                "Ansluten till Valkyrie ",
                "Status: Valkyrie (Ansluten) - ",
                "Ansluten till CAMAS",
                "Status: CAMAS (Ansluten) - ",
                "NictaTech-fel ",
                "Orsak 1: Anslutningen blockeras av DNS/Firewall",
                "Orsak 2: NictaTech-servern är nere",
                "Orsak 3: Internetanslutning saknas",
                "Ansluten till NictaTech",
                "Status: NictaTech (Ansluten) - ",
                "Välj en fil och klicka på Analysera",
                "Version: ",
                "En ny uppdatering finns tillgänglig",
                "Crystal X är uppdaterad",
                "Analysen stoppades av användaren ",
                "Comodo File Intelligence (Analysen är klar) ",
                "Comodo File Intelligence-resultat: ",
                "Ansluter till Comodo File Intelligence ",
                "Kontrollerar online: ",
                " filer - ",
                "Inställning av Drop Zone: Ange mapp för Drop Zone",
                "Inställning av Nedladdningsintegration: Ange mapp för Nedladdningsintegration",
                "Status: NictaTech (Analysen är klar)",
                "- Tid: ",
                "Välj en fil först!",
                "Status: Valkyrie (Analysen är klar)",
                "Status: CAMAS (Analysen är klar)",
                "Status: CAMAS (Analysen är klar) - ",
                "CAMAS: Fel - ",
                "NictaTech: Fel - ",
                "Comodo File Intelligence (Analysen är klar)",
                "Status: Comodo File Intelligence (Analysen är klar) - ",
                "VirusTotal (Analysen är klar) ",
                "Kontrollen startade: ",
                "Kontrollen slutfördes: ",
                "Information - om alternativet är aktiverat",
                "Crystal X startar minimerat när programmet startas",
                "Uppdateringar söks automatiskt vid start",
                "Tillgängliga uppdateringar installeras automatiskt",
                "Filer som släpps i mappen (angiven av användaren) analyseras automatiskt med tjänsten VirusTotal\nFiltyper: .exe, .zip, .dll, .msi",
                "Nedladdade filer i mappen (angiven av användaren) analyseras automatiskt med tjänsten VirusTotal\nFiltyper: .exe, .zip, .dll, .msi",
                "Analyserad fil [online] med resultatet Säker visas i kontrollrapporten",
                "Analyserad fil [online] med resultatet Misstänkt visas i kontrollrapporten",
                "Analyserad fil [online] med resultatet Okänd visas i kontrollrapporten",
                "Tjänsten VirusTotal blir tillgänglig i Analys",
                "Tjänsten Valkyrie blir tillgänglig i Analys",
                "Tjänsten CAMAS blir tillgänglig i Analys",
                "Tjänsten NictaTech blir tillgänglig i Analys",
                "Tjänsten Comodo File Intelligence blir tillgänglig i Analys",
                "Filen laddas upp till tjänsterna varje gång och analyseras",
                "Automatisk analys blir tillgänglig i Analys.\nAnalysera flera filer med ett enda klick med alla tjänster",
                "Programmet skapar en aktivitetslogg under Händelser",
                "Programmet skapar en kontrollogg under Händelser",
                "Programmet skapar en logg över analysprocessen under Händelser",
                "Visa en guide för hur tjänsten 'Comodo File Intelligence' aktiveras \nKlicka på 'OK' för att visa guiden eller 'Avbryt' för att fortsätta med konfigurationen.",
                "Kontrollen blir känsligare (rekommenderas för avancerade användare)",
                "Kontrollen blir snabbare (kritiska områden)",
                "Crystal X startar automatiskt när Windows startar",
                "Kontrollen utförs automatiskt varje dag",
                "Status: Laddar ned uppdatering - ",
            });
            // "Kontroll" is the Swedish word for checkup here, for entry 8, for label7 and for
            // CheckupLogCheckbox.
            Checkup_btn.Text = "Kontroll";
            Settings_btn.Text = "Inställningar";
            Events_btn.Text = "Händelser";
            FileManager_btn.Text = "Filhanterare";
            columnHeader1.Text = "Objekt";
            // columnHeader2 becomes "Tjänst", the word used in entries 101 to 105 ("Tjänsten
            // VirusTotal ...").
            columnHeader2.Text = "Tjänst";
            columnHeader5.Text = "Klassificering";
            columnHeader3.Text = "Objekt";
            CrystalX_lbl.Text = "Crystal X är ett molnbaserat klassificeringssystem som upptäcker, stoppar och tar bort skadliga program från din dator";
            Stop_btn.Text = "Stoppa";
            // "Pausa" equals Swedish entry 4, but it is written out here instead of read from the
            // list.
            Pause_btn.Text = "Pausa";
            CheckupRemove_btn.Text = "Ta bort";
            CheckupIgnore_btn.Text = "Ignorera";
            // Main_btn reads "Start", as in Dutch and German.
            Main_btn.Text = "Start";
            XAddFile_btn.Text = "Lägg till fil";
            XRemove_btn.Text = "Ta bort";
            XAnalyze_btn.Text = "Analysera";
            // Details_lnk gets "Detaljer".
            Details_lnk.Text = "Detaljer";
            // "Avbryt" is the same word that entry 111's tutorial prompt names as the cancel
            // choice.
            Cancel_lnk.Text = "Avbryt";
            Skip_lnk.Text = "Hoppa över";
            Savelog_btn.Text = "Spara logg";
            Clearlog_btn.Text = "Rensa logg";
            Apply_btn.Text = "Verkställ";
            Defaults_btn.Text = "Standard";
            Open.Text = "Öppna...";
            Website.Text = "Webbplats";
            // Unlike Estonian, German and Hungarian, the two update captions differ here. The menu
            // item gets "Sök efter uppdateringar" and CheckUpdatesCheckbox gets "Sök
            // uppdateringar".
            Updates.Text = "Sök efter uppdateringar";
            Exit.Text = "Avsluta";
            AnalysisRemove.Text = "Ta bort från analys";
            AnalysisFileManager.Text = "Lägg till i Filhanterare";
            AnalysisOpenFileLocation.Text = "Öppna filplats";
            AnalysisClear.Text = "Rensa analys";
            label5.Text = "Allmänt";
            label7.Text = "Kontroll";
            label8.Text = "Analys";
            label9.Text = "Händelser";
            // label10 shows "Språk".
            label10.Text = "Språk";
            MinimizeonStartupCheckbox.Text = "Minimera vid start";
            StartwithWindowsChekbox.Text = "Starta med Windows";
            CheckUpdatesCheckbox.Text = "Sök uppdateringar";
            InstallUpdatesCheckbox.Text = "Installera uppdateringar";
            // "Drop Zone" stays in English, matching entry 77, "Inställning av Drop Zone: ...".
            DropZoneCheckbox.Text = "Drop Zone";
            // "Nedladdningsintegration" matches entry 78.
            DownloadsCheckbox.Text = "Nedladdningsintegration";
            AdvancedCheckupCheckbox.Text = "Avancerad";
            QuickModeCheckbox.Text = "Snabbläge";
            DailyCheckupCheckbox.Text = "Daglig kontroll";
            // The report captions use "säkra", "misstänkta" and "okända", matching entries 98 to
            // 100 and entry 9, "Misstänkt".
            ReportSafeCheckbox.Text = "Rapportera säkra";
            ReportSuspiciousCheckbox.Text = "Rapportera misstänkta";
            ReportUnknownCheckbox.Text = "Rapportera okända";
            ManualReanalyzeCheckbox.Text = "Analysera om";
            AutomaticReanalyzeCheckbox.Text = "Automatisk";
            GeneralLogCheckbox.Text = "Allmänt";
            CheckupLogCheckbox.Text = "Kontroll";
            ManualCreateLogCheckbox.Text = "Analys";
            // Three Swedish sentences for start mode and admin rights, assigned as literals.
            Checkupmode_txt.Text = "Crystal X startar i kontrolläge";
            Installmode_txt.Text = "Crystal X installerar uppdateringar och behöver administratörsrättigheter";
            CheckpAdminRights_txt.Text = "Crystal X behöver administratörsrättigheter för att starta kontrollen";
            // "Analysera med " plus the service name gives "Analysera med VirusTotal".
            VirusTotal.Text = Translation.Items[10] + "VirusTotal";
            CIMA.Text = Translation.Items[10] + "Valkyrie";
            CAMAS.Text = Translation.Items[10] + "CAMAS";
            Intelligence.Text = Translation.Items[10] + "NictaTech";
            // The result is "Analysera med File Intelligence".
            Fileintelligence.Text = Translation.Items[10] + "File Intelligence";
            // Entry 11 taken whole: "Analysera med alla tjänster".
            Allservices.Text = Translation.Items[11].ToString();
            // Entry 12, "Automatisk analys", is the last caption set by this method.
            Automaticanalyze.Text = Translation.Items[12].ToString();
        }
    }
}
