/*
 * Imports article rows from a chosen sheet of a spreadsheet file into a database table through a
 * WinForms dialog, with one insert or update for each row that has a code. The browse button opens
 * the file and lists its sheets. The run button checks the inputs, locks the controls and starts a
 * worker thread. That thread reads twenty columns per row, normalizes the price and discount
 * fields and writes them through the shared QueryRunner. While the worker runs, the same button
 * carries a different label and asks to abort it instead. Progress, the sheet list refill and both
 * end handlers are marshalled back to the UI thread with Invoke, Thread_Initialisation blocks
 * closing until a run ends, and per-row errors collect in Erreur_Traitements for the error button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.SS.UserModel;

public sealed class ImportForm6 : DevExpress.XtraEditors.XtraForm
{
    #region Constructeur.
    public ImportForm6()
    {
        InitializeComponent();
        // InitializeComponent gives lb_information a designer phrase; this call replaces it with
        // the information text, and the Load handler sets the same text again.
        Init_Zone_Texte();

        // One runner serves both the existence lookup and the row writes. It holds builder state:
        // a command is started with Begin, filled with Add calls and sent with Execute, so the
        // lookup in Recupere_Code_Interne must finish before Begin is called for a row.
        this.Instance_Manipulation_Bdd = new QueryRunner(ConfigValues.Session);
        this.Instance_Journal = new JournalWriter3();
        this.Instance_Manipulation_Outils_Plu = new AppDataService(ConfigValues.Session);
        this.Instance_Calcul_Prix = new PriceCalculator3(ConfigValues.Session);

        this.Instance_Methode_Invocation_0 = new UiAction(Fin_Chargement_Ok);
        this.Instance_Methode_Invocation_1 = new UiAction(Fin_Chargement_Erreur);

        this.Thread_Initialisation = false;
    }
    #endregion

    #region Déclaration des instances.
    /// <summary>
    /// Base de données.
    /// </summary>
    private QueryRunner Instance_Manipulation_Bdd = null;
    private JournalWriter3 Instance_Journal = null;
    private AppDataService Instance_Manipulation_Outils_Plu = null;
    /// <summary>
    /// Fichier excel ouvert.
    /// </summary>
    private WorkbookReader Instance_Methode_Excel = null;
    /// <summary>
    /// Pour construction batch.
    /// </summary>
    private Thread Thread_Import = null;
    private PriceCalculator3 Instance_Calcul_Prix = null;
    #endregion

    #region Déclaration des delegates et variables.

    private UiAction Instance_Methode_Invocation_0 = null;
    private UiAction Instance_Methode_Invocation_1 = null;
    /// <summary>
    /// Traitement en cours.
    /// </summary>
    private bool Thread_Initialisation = false;
    private double Total_Lignes = 0;
    /// <summary>
    /// Set only from the file dialog, trimmed. Empty means no file has been picked, which the run
    /// button rejects. The worker also uses it to reopen the workbook when a previous run closed
    /// it.
    /// </summary>
    private string Path_Fichier_Excel = string.Empty;
    /// <summary>
    /// Emptied at the start of each run and appended to for each failing row. If it is still empty
    /// at the end, it is replaced by a status phrase, so the error button always has something to
    /// show after a run.
    /// </summary>
    private string Erreur_Traitements = string.Empty;
    /// <summary>
    /// Passed as the last argument of the trace written at the end of each run. It stays empty
    /// unless it is assigned from outside the form.
    /// </summary>
    public string OutputFolder = string.Empty;

    /// <summary>
    /// Used with Invoke so that the worker thread can run the parameterless UI handlers (sheet list
    /// refill and the two end handlers) on the UI thread.
    /// </summary>
    private delegate void UiAction();
    /// <summary>
    /// Lets Modifie_Progression_Avancement re-invoke itself on the UI thread with the percentage as
    /// its single argument.
    /// </summary>
    private delegate void ProgressCallback(int valeur);
    #endregion

    #region Contrôles.
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton bt_parcourir;
    private DevExpress.XtraEditors.TextEdit txtFileEdit3;
    private DevExpress.XtraEditors.LabelControl lb_fichier;
    private System.Windows.Forms.OpenFileDialog Choix_Fichier_Excel_Dialog;
    private DevExpress.XtraEditors.ComboBoxEdit cb_onglet_excel;
    private DevExpress.XtraEditors.LabelControl lb_onglet;
    private DevExpress.XtraEditors.CheckEdit chk_1ereLigne;
    private DevExpress.XtraEditors.LabelControl lb_1ereLigne;
    private DevExpress.XtraEditors.SimpleButton bt_executer;
    private DevExpress.XtraEditors.ProgressBarControl progress_mise_a_jour;
    private DevExpress.XtraEditors.SimpleButton bt_Fermer;
    private DevExpress.XtraEditors.SimpleButton bt_erreurs;
    private DevExpress.XtraEditors.SimpleButton bt_modele;
    private DevExpress.XtraEditors.LabelControl lb_information;
    private DevExpress.XtraEditors.LabelControl lb_titre;
    private DevExpress.XtraEditors.LabelControl lb_avertissement;
    private DevExpress.XtraEditors.LabelControl lb_creation;
    private DevExpress.XtraEditors.CheckEdit chk_creation;
    #endregion

    #region Methodes privées.
    /// <summary>
    /// Texte d'information.
    /// </summary>
    private void Init_Zone_Texte()
    {
        this.lb_information.Text = StringTable.GetPhrase(1115000601);
    }

    #region Gestion sélection fichier excel.
    /// <summary>
    /// Clic sélection.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void SimpleButton8_Click(object sender, EventArgs e)
    {
        Choix_Fichier_Excel();
    }
    /// <summary>
    /// Choix du fichier excel à importer.
    /// </summary>
    private void Choix_Fichier_Excel()
    {
        //Choix du fichier excel.
        this.Choix_Fichier_Excel_Dialog.FileName = string.Empty;
        this.Choix_Fichier_Excel_Dialog.Title = StringTable.GetPhrase(1114913377);
        this.Choix_Fichier_Excel_Dialog.Multiselect = false;
        this.Choix_Fichier_Excel_Dialog.Filter = StringTable.GetPhrase(1114913291);
        this.Choix_Fichier_Excel_Dialog.ShowDialog();
        // The dialog result is not read. A non-blank file name is the only sign that a file was
        // picked, and surrounding spaces are trimmed before the path is stored.
        if (!this.Choix_Fichier_Excel_Dialog.FileName.Trim().Equals(string.Empty))
        {
            this.Path_Fichier_Excel = this.Choix_Fichier_Excel_Dialog.FileName.Trim();
            this.txtFileEdit3.Text = this.Path_Fichier_Excel;
            // Opens the workbook at once so that the sheet combo can be filled before the user
            // runs the import.
            this.Recupere_Onglets();
        }
    }
    /// <summary>
    /// Opens the stored path and lists its sheets in the combo. A non-zero Open result counts as
    /// failure: the reader's message is shown, and both the reader and the path box are cleared. It
    /// is called from the UI thread after browsing and from the worker thread when the workbook has
    /// to be reopened.
    /// </summary>
    private void Recupere_Onglets()
    {
        this.Instance_Methode_Excel = new WorkbookReader(this.Path_Fichier_Excel);
        if (this.Instance_Methode_Excel.Open() != 0)
        {
            MessageBox.Show(this.Instance_Methode_Excel.GetErrorMessage(), AppInfo.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Instance_Methode_Excel = null;
            this.txtFileEdit3.Text = string.Empty;
            return;
        }

        // On the worker thread the combo cannot be touched directly, so the refill is handed to
        // Invoque_Recupere_Onglet, which repeats the steps below on the UI thread.
        if (this.InvokeRequired)
        {
            this.Invoke(new UiAction(Invoque_Recupere_Onglet));
            return;
        }
        // Clearing first keeps sheet names from a previously opened file out of the list.
        this.cb_onglet_excel.Properties.Items.Clear();
        foreach (string nom in this.Instance_Methode_Excel.GetSheetNames())
        {
            this.cb_onglet_excel.Properties.Items.Add(nom);
        }
        // A new file starts with an empty progress bar and a hidden error button until a run ends.
        this.progress_mise_a_jour.Position = 0;
        this.bt_erreurs.Visible = false;
    }
    /// <summary>
    /// Handles both starting and cancelling a run. The two cases are told apart only by the run
    /// button's label, which is switched to the running phrase when a run starts and back to the
    /// idle phrase by the end handlers.
    /// </summary>
    private void ImportationArticlesDAO()
    {
        //Onglet excel à traiter.
        string onglet_a_traiter = this.cb_onglet_excel.Text.Trim();

        if (this.bt_executer.Text.Equals(StringTable.GetPhrase(1114849736)))
        {
            if (MessageBox.Show(StringTable.GetPhrase(1114849732), AppInfo.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Aborting ends the worker wherever it is, and rows already written stay in the
                // table. The flag is cleared here because Fin_Chargement_Ok does not clear it, and
                // closing the form would otherwise stay blocked.
                this.Thread_Import.Abort();
                this.Thread_Import = null;
                this.Thread_Initialisation = false;
                this.Fin_Chargement_Ok();
            }
            // Whether or not the user confirms, a click on the cancel label never starts a new
            // run.
            return;
        }
        //Controle sur le fichier excel.
        if (this.Path_Fichier_Excel.Equals(string.Empty))
        {
            // The checks run in order: a path is chosen, the file still exists on disk, and a
            // sheet name is selected. The first one that fails shows its message and stops.
            MessageBox.Show(StringTable.GetPhrase(1114913518), AppInfo.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (!File.Exists(this.Path_Fichier_Excel))
        {
            MessageBox.Show(StringTable.GetPhrase(1114913454), AppInfo.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (onglet_a_traiter.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.GetPhrase(1114913605), AppInfo.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        this.Erreur_Traitements = string.Empty;
        // The run button stays enabled while the other controls are locked, so that the next click
        // reaches the cancel branch above.
        this.bt_executer.Enabled = this.Enabled;
        this.bt_Fermer.Enabled = false;
        this.bt_parcourir.Enabled = false;
        this.bt_executer.Text = StringTable.GetPhrase(1114849736);
        this.chk_1ereLigne.Enabled = false;
        this.cb_onglet_excel.Enabled = false;
        // Set before the thread starts so that closing the form is refused for the whole run.
        this.Thread_Initialisation = true;
        //Construction du batch pour thread en cours.
        this.Thread_Import = new Thread(new ThreadStart(this.Lance_Import_Articles_Par_DAO));
        this.Thread_Import.Start();
    }
    #endregion
    #region Méthodes permettant les calculs et traitements.
    #region Traitement.
    /// <summary>
    /// Import des lignes de l'onglet sélectionné.
    /// </summary>
    private void Lance_Import_Articles_Par_DAO()
    {
        ICell cellule = null;
        ISheet ws = null;
        string code_interne, code_famille, code_fournisseur, libelle, libelle_raccourci, libelle_additionnel;
        string libelle_tarif1, libelle_tarif2, libelle_tarif3, libelle_tarif4, libelle_tarif5, libelle_tarif6;
        string colonne_12, colonne_13, colonne_14;
        string Type_Remise, Remise_Type, Remise_Type_Montant;
        decimal tarifAchatHT;
        decimal montant_remise;
        double total_erreur = 0;
        double total_traitements = this.Total_Lignes;
        double compteur = 0;
        double pourcentage = 0;
        int mode_save = -1;

        // The workbook is null when a previous run's end handler closed it. It is reopened from
        // the stored path. If that fails, the error handler is invoked, and it resets the controls
        // and the running flag.
        if (this.Instance_Methode_Excel == null)
        {
            this.Recupere_Onglets();
            if (this.Instance_Methode_Excel == null)
            {
                if (this.InvokeRequired) this.Invoke(new UiAction(Invoque_Fin_Chargement_Erreur));
                return;
            }
        }
        string onglet_a_traiter = this.cb_onglet_excel.Text.Trim();
        ws = this.Instance_Methode_Excel.GetSheet(onglet_a_traiter);
        // LastRowNum is zero-based, so a sheet whose last row has index 9 gives 10 rows to walk.
        total_traitements = ws.LastRowNum + 1;
        int ligne_depart = 0;
        // With the box unchecked, row 0 is treated as a header and skipped. For a 10-row sheet the
        // loop then covers rows 1 to 9.
        if (!this.chk_1ereLigne.Checked)
        {
            ligne_depart = 1;
        }

        for (int i = ligne_depart; i < total_traitements; i++)
        {
            //Barre d'avancement.
            compteur++;
            try
            {
                // The counter counts visited rows, including skipped empty ones. In a 10-row
                // sheet, the 5th row visited gives 5 / 10 * 100 = 50. When the header is skipped,
                // the last row reaches 9 / 10 * 100 = 90, not 100.
                pourcentage = compteur / total_traitements * 100;
            }
            catch (Exception)
            {
                pourcentage = 1;
            }
            // Convert.ToInt32 rounds to the nearest whole number. The call blocks until the UI
            // thread has repainted the bar.
            this.Modifie_Progression_Avancement(Convert.ToInt32(pourcentage));

            // Every field is reset per row, so a missing cell never carries a value over from the
            // row before. The discount fields start from phrase defaults rather than empty
            // strings, and the amount label starts as null.
            code_interne = string.Empty;
            code_famille = string.Empty;
            code_fournisseur = string.Empty;
            libelle = string.Empty;
            libelle_raccourci = string.Empty;
            libelle_additionnel = string.Empty;
            libelle_tarif1 = string.Empty;
            libelle_tarif2 = string.Empty;
            libelle_tarif3 = string.Empty;
            libelle_tarif4 = string.Empty;
            libelle_tarif5 = string.Empty;
            libelle_tarif6 = string.Empty;
            colonne_12 = string.Empty;
            colonne_13 = string.Empty;
            colonne_14 = string.Empty;
            tarifAchatHT = 0M;
            Remise_Type = StringTable.GetPhrase(1114669486);
            Remise_Type_Montant = null;
            montant_remise = 0M;
            Type_Remise = StringTable.GetPhrase(1114840992);

            //Lecture des colonnes excel.
            try
            {
                // Any exception in this block ends the whole import at this row. Rows before it
                // stay written. This includes a StringCellValue read on a non-text cell after the
                // first column. A row that GetRow returns as null is skipped.
                if (ws.GetRow(i) == null) continue;
                // The first column goes through DataFormatter, so a numeric code is read as the
                // text the cell displays instead of throwing like StringCellValue would.
                cellule = ws.GetRow(i).GetCell(0);
                if (cellule != null) code_interne = new DataFormatter().FormatCellValue(cellule);
                cellule = ws.GetRow(i).GetCell(1);
                if (cellule != null) code_famille = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(2);
                if (cellule != null) code_fournisseur = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(3);
                if (cellule != null) libelle = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(4);
                if (cellule != null) libelle_raccourci = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(5);
                if (cellule != null) libelle_additionnel = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(6);
                if (cellule != null) libelle_tarif1 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(7);
                if (cellule != null) libelle_tarif2 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(8);
                if (cellule != null) libelle_tarif3 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(9);
                if (cellule != null) libelle_tarif4 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(10);
                if (cellule != null) libelle_tarif5 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(11);
                if (cellule != null) libelle_tarif6 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(12);
                if (cellule != null) colonne_12 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(13);
                if (cellule != null) colonne_13 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(14);
                if (cellule != null) colonne_14 = cellule.StringCellValue;
                cellule = ws.GetRow(i).GetCell(15);
                // The price and discount amount columns are read as numbers and converted to
                // decimal. The three discount text columns are trimmed.
                if (cellule != null) tarifAchatHT = Convert.ToDecimal(cellule.NumericCellValue);
                cellule = ws.GetRow(i).GetCell(16);
                if (cellule != null) Type_Remise = cellule.StringCellValue.Trim();
                cellule = ws.GetRow(i).GetCell(17);
                if (cellule != null) Remise_Type = cellule.StringCellValue.Trim();
                cellule = ws.GetRow(i).GetCell(18);
                if (cellule != null) Remise_Type_Montant = cellule.StringCellValue.Trim();
                cellule = ws.GetRow(i).GetCell(19);
                if (cellule != null) montant_remise = Convert.ToDecimal(cellule.NumericCellValue);
            }
            catch (Exception ex)
            {
                // The entry names the row's code when column 0 was read before the failure, and is
                // empty otherwise.
                this.Erreur_Traitements += StringTable.GetPhrase(1114916787) + code_interne + StringTable.GetPhrase(1114916093) + ex.Message + StringTable.GetPhrase(1114675397);
                if (this.InvokeRequired) this.Invoke(new UiAction(Invoque_Fin_Chargement_Erreur));
                return;
            }

            #region Traitements.
            // Rows whose trimmed code is empty are skipped silently. They are still counted in the
            // progress but never logged as errors.
            code_interne = code_interne.Trim();
            if (!code_interne.Equals(string.Empty))
            {
                mode_save = -1;
                // Only when the box is checked is the table searched for the code. A hit (1) makes
                // the row an update, and a miss or a failed lookup (-1) makes it an insert. With
                // the box unchecked, every row is inserted.
                if (this.chk_creation.Checked) mode_save = Recupere_Code_Interne(code_interne);

                // The purchase price is capped at 300, so a cell holding 450 is written as 300.
                // Values below the cap, negatives included, pass unchanged.
                if (tarifAchatHT > 300M) tarifAchatHT = 300M;
                // The discount fields are normalized only when the type column is non-empty.
                if (!string.IsNullOrEmpty(Type_Remise))
                {
                    if (!string.IsNullOrEmpty(Remise_Type))
                    {
                        int n;
                        // A value that is not a whole number falls back to the default phrase. An
                        // integer above 3 also falls back, so "2" stays as it is while "5" or
                        // "1.5" is replaced.
                        if (!int.TryParse(Remise_Type, out n))
                        {
                            Remise_Type = StringTable.GetPhrase(1114669486);
                        }
                        else if (Convert.ToDecimal(Remise_Type) > 3M)
                        {
                            Remise_Type = StringTable.GetPhrase(1114669486);
                        }
                    }

                    // Uppercased before the comparisons, so the case used in the sheet does not
                    // matter.
                    Type_Remise = Type_Remise.ToUpper();
                    if (Type_Remise == StringTable.GetPhrase(1114930819)
                        || Type_Remise == StringTable.GetPhrase(1114930863)
                        || Type_Remise == StringTable.GetPhrase(1114931037))
                    {
                        // For the first group of types, the amount label and the amount survive
                        // only when the discount kind is the one phrase that carries an amount.
                        // One other kind is mapped back to the default.
                        if (Remise_Type != StringTable.GetPhrase(1114674242))
                        {
                            Remise_Type_Montant = string.Empty;
                            montant_remise = 0M;
                        }
                        if (Remise_Type == StringTable.GetPhrase(1114680445))
                            Remise_Type = StringTable.GetPhrase(1114669486);
                    }
                    else if (Type_Remise == StringTable.GetPhrase(1114930865))
                    {
                        // For this type the kind is left as it is, and only the amount fields are
                        // cleared when the kind does not carry an amount.
                        if (Remise_Type != StringTable.GetPhrase(1114674242))
                        {
                            Remise_Type_Montant = string.Empty;
                            montant_remise = 0M;
                        }
                    }
                    else
                    {
                        // Any type outside the four known phrases resets all four discount fields
                        // to their defaults.
                        Remise_Type = StringTable.GetPhrase(1114669486);
                        Remise_Type_Montant = string.Empty;
                        Type_Remise = StringTable.GetPhrase(1114840992);
                        montant_remise = 0M;
                    }
                    // Rewritten with a capital first letter and the rest lowercase, so "ABC" is
                    // stored as "Abc".
                    Type_Remise = Type_Remise.Substring(0, 1).ToUpper() + Type_Remise.Substring(1).ToLower();
                }

                // For the kind that carries an amount, the label decides the amount: one phrase
                // gives 0, another gives 11, and two others give 12. An unknown label is cleared,
                // while the amount read from column 19 is kept.
                if (Remise_Type == StringTable.GetPhrase(1114674242) && !string.IsNullOrEmpty(Remise_Type_Montant))
                {
                    Remise_Type_Montant = Remise_Type_Montant.Trim();
                    if (Remise_Type_Montant.Equals(StringTable.GetPhrase(1114669486)))
                    {
                        montant_remise = 0M;
                    }
                    else if (Remise_Type_Montant.Equals(StringTable.GetPhrase(1114922730)))
                    {
                        montant_remise = 11M;
                    }
                    else if (Remise_Type_Montant.Equals(StringTable.GetPhrase(1114752352)) || Remise_Type_Montant.Equals(StringTable.GetPhrase(1114922723)))
                    {
                        montant_remise = 12M;
                    }
                    else
                    {
                        Remise_Type_Montant = string.Empty;
                    }
                }

                // Both branches write the same set of columns with the same values. Only the
                // command kind differs, plus the condition on the code column that limits the
                // update to matching rows.
                if (mode_save > 0)
                {
                    //Modification.
                    this.Instance_Manipulation_Bdd.Begin(QueryRunner.CommandKind.Update, StringTable.GetPhrase(1114743022));
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114749281), code_interne);
                    // This column always receives a fixed phrase value, and the shop column
                    // further down receives the configured shop code rather than anything from the
                    // sheet.
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114687429), StringTable.GetPhrase(1114698946));
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114646133), code_famille.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114768472), code_fournisseur.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114768469), libelle.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114845087), libelle_raccourci.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114845070), libelle_tarif1.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114835251), libelle_additionnel.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114769311), libelle_tarif2.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114834565), libelle_tarif3.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114769323), colonne_12.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114681173), AppSettings.ShopCode);
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114844212), libelle_tarif4.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114844263), libelle_tarif5.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114844165), libelle_tarif6.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114833832), colonne_13.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114680024), colonne_14.Trim());
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114839554), tarifAchatHT);
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114839682), Type_Remise);
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114839729), Remise_Type);
                    // The discount amount is written only for the kind that carries an amount;
                    // every other kind stores zero.
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114839714), Remise_Type == StringTable.GetPhrase(1114674242) ? montant_remise : decimal.Zero);
                    this.Instance_Manipulation_Bdd.AddUpdateValue(StringTable.GetPhrase(1114773093), Remise_Type_Montant);
                    this.Instance_Manipulation_Bdd.AddCondition(StringTable.GetPhrase(1114749281), StringTable.GetPhrase(1114673589), code_interne, string.Empty);
                }
                else
                {
                    //Création.
                    this.Instance_Manipulation_Bdd.Begin(QueryRunner.CommandKind.Insert, StringTable.GetPhrase(1114743022));
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114749281), code_interne);
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114687429), StringTable.GetPhrase(1114698946));
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114646133), code_famille.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114768472), code_fournisseur.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114768469), libelle.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114845087), libelle_raccourci.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114845070), libelle_tarif1.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114835251), libelle_additionnel.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114769311), libelle_tarif2.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114834565), libelle_tarif3.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114769323), colonne_12.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114681173), AppSettings.ShopCode);
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114844212), libelle_tarif4.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114844263), libelle_tarif5.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114844165), libelle_tarif6.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114833832), colonne_13.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114680024), colonne_14.Trim());
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114839682), Type_Remise);
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114839729), Remise_Type);
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114839714), Remise_Type == StringTable.GetPhrase(1114674242) ? montant_remise : decimal.Zero);
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114773093), Remise_Type_Montant);
                    this.Instance_Manipulation_Bdd.AddInsertValue(StringTable.GetPhrase(1114839554), tarifAchatHT);
                }
                try
                {
                    // Only DatabaseException is caught. A failing row is logged and counted, and
                    // the loop goes on with the next row.
                    this.Instance_Manipulation_Bdd.Execute();
                }
                catch (DatabaseException ex)
                {
                    this.Erreur_Traitements += StringTable.GetPhrase(1114916787) + code_interne + StringTable.GetPhrase(1114916093) + ex.Message + StringTable.GetPhrase(1114675397);
                    total_erreur++;
                }
            }
            #endregion
        }
        // A run with no error text ends with a status phrase instead. A run that visited no rows
        // gets a different phrase: for example, a one-row sheet with the header skipped, where the
        // loop never runs.
        if (this.Erreur_Traitements.Trim().Equals(string.Empty))
        {
            this.Erreur_Traitements = StringTable.GetPhrase(1114918457);
            if (compteur <= 0)
            {
                this.Erreur_Traitements = StringTable.GetPhrase(1114918600);
            }
        }

        // Writes one trace per finished run with the import level, the information source and the
        // machine, station, user and version context. Runs that end through an exception or an
        // abort do not reach this line.
        NoOpHelper.WriteTrace(NoOpHelper.LogLevel.ImportArticles, string.Empty, StringTable.GetPhrase(1115000181), NoOpHelper.AuditSource.Information, PermissionChecker.ChildSettings, AppSettings.MachineName, ValueConverter.GetStationId(), AppSettings.UserCode, DateTime.Now, AppInfo.Version, Application.ProductVersion, this.OutputFolder);

        // Cleared before the end handler is invoked, so the form can be closed again.
        this.Thread_Initialisation = false;
        if (this.InvokeRequired) this.Invoke(new UiAction(Invoque_Fin_Chargement_Ok));
    }
    #endregion

    #region Tests et controles.

    /// <summary>
    /// Test pour voir si l'article à créer n'existe pas déjà.
    /// </summary>
    /// <param name="Code_Plu"></param>
    /// <returns></returns>
    private int Recupere_Code_Interne(string Code_Plu)
    {
        // Returns 1 when the table holds at least one row with the given code, and -1 otherwise. A
        // positive result from ExecuteSelect counts as a failed lookup and also gives -1, so a
        // failed lookup leads to an insert.
        int retour = -1;
        DataTable resultat = null;

        this.Instance_Manipulation_Bdd.SetColumns(StringTable.GetPhrase(1115000086));
        this.Instance_Manipulation_Bdd.AddCondition(StringTable.GetPhrase(1114749281), Code_Plu);

        if (this.Instance_Manipulation_Bdd.ExecuteSelect(StringTable.GetPhrase(1114743022), ref resultat, true) > 0)
        {
            return retour;
        }
        if (resultat.Rows.Count > 0)
        {
            //Article trouvé.
            retour = 1;
        }
        return retour;

    }
    #endregion

    #region Gestion progression et formulaire.

    /// <summary>
    /// Position de la barre d'avancement.
    /// </summary>
    /// <param name="valeur"></param>
    private void Modifie_Progression_Avancement(int valeur)
    {
        // From the worker thread, this re-invokes itself on the UI thread with the same value.
        // Only the UI-thread call sets the position and repaints.
        if (this.progress_mise_a_jour.InvokeRequired)
        {
            ProgressCallback methode_Delegue = new ProgressCallback(Modifie_Progression_Avancement);
            this.Invoke(methode_Delegue, new object[] { valeur });
            return;
        }
        this.progress_mise_a_jour.Position = valeur;
        this.Refresh();
    }
    /// <summary>
    /// UI-thread copy of the refill in Recupere_Onglets, used when that method runs on the worker
    /// thread.
    /// </summary>
    private void Invoque_Recupere_Onglet()
    {
        this.cb_onglet_excel.Properties.Items.Clear();
        foreach (string nom in this.Instance_Methode_Excel.GetSheetNames())
        {
            this.cb_onglet_excel.Properties.Items.Add(nom);
        }
        this.progress_mise_a_jour.Position = 0;
        this.bt_erreurs.Visible = false;
    }

    /// <summary>
    /// Ends a run that completed or was cancelled. The controls are unlocked, the error button is
    /// shown and the idle label is restored, so the next click starts a run again. The workbook is
    /// closed and dropped, so the next run reopens it from the stored path. If Close3 throws, the
    /// exception is swallowed and the field keeps the old reader.
    /// </summary>
    private void Fin_Chargement_Ok()
    {
        this.bt_executer.Enabled = true;
        this.bt_Fermer.Enabled = true;
        this.bt_parcourir.Enabled = true;
        this.bt_erreurs.Visible = true;
        this.bt_executer.Text = StringTable.GetPhrase(1114660336);
        this.progress_mise_a_jour.Position = 0;
        this.chk_1ereLigne.Enabled = true;
        this.cb_onglet_excel.Enabled = true;
        try
        {
            this.Instance_Methode_Excel.Close3();
            this.Instance_Methode_Excel = null;
        }
        catch (Exception)
        {
        }
        MessageBox.Show(this, StringTable.GetPhrase(1114793044), AppInfo.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Same reset as Fin_Chargement_Ok, but it also clears the running flag, because the worker's
    /// error paths return before clearing it themselves. It then shows the failure message.
    /// </summary>
    private void Fin_Chargement_Erreur()
    {
        this.bt_executer.Enabled = true;
        this.bt_Fermer.Enabled = true;
        this.bt_parcourir.Enabled = true;
        this.bt_erreurs.Visible = true;
        this.bt_executer.Text = StringTable.GetPhrase(1114660336);
        this.progress_mise_a_jour.Position = 0;
        this.chk_1ereLigne.Enabled = true;
        this.cb_onglet_excel.Enabled = true;
        this.Thread_Initialisation = false;
        try
        {
            this.Instance_Methode_Excel.Close3();
            this.Instance_Methode_Excel = null;
        }
        catch (Exception)
        {
        }
        MessageBox.Show(this, StringTable.GetPhrase(1114917902), AppInfo.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void Invoque_Fin_Chargement_Erreur()
    {
        Fin_Chargement_Erreur();
    }

    private void Invoque_Fin_Chargement_Ok()
    {
        Fin_Chargement_Ok();
    }
    #endregion

    #region Méthodes liées aux evenements du formulaire d'import/export des articles.
    private void txt_executer_Click(object sender, EventArgs e)
    {
        ImportationArticlesDAO();
    }

    private void Quitter_Frame(object sender, FormClosingEventArgs e)
    {
        // Closing is refused while a run is in progress, including closing from the window frame,
        // where the disabled Close button does not apply.
        if (this.Thread_Initialisation) e.Cancel = true;
    }

    private void bt_Fermer_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void Ouvre_erreur(object sender, EventArgs e)
    {
        // Shows the text collected by the last run. The button is visible only after a run has
        // ended.
        InfoDialog fen = new InfoDialog(StringTable.GetPhrase(1114918074), this.Erreur_Traitements);
        fen.ShowDialog();

    }

    private void bt_modele_Click(object sender, EventArgs e)
    {
        // Opens a document at a path built from the application folder and a phrase.
        ValueConverter.OpenDocument(Application.StartupPath + StringTable.GetPhrase(1115000267));
    }

    private void ImportForm6_Load(object sender, EventArgs e)
    {
        Init_Zone_Texte();
    }
    #endregion
    #endregion
    #endregion

    #region Code généré par le concepteur.
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls, taking their names, texts, font names and resource keys
    /// from StringTable. The path box is read-only, so the path can only come from the browse
    /// dialog, and the sheet combo hides its text editor, so only listed names can be picked. The
    /// error button and the warning label start hidden. The handlers are wired here: browse, run,
    /// errors, close and template buttons, plus FormClosing and Load.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm6));
        this.txtFileEdit3 = new DevExpress.XtraEditors.TextEdit();
        this.lb_fichier = new DevExpress.XtraEditors.LabelControl();
        this.Choix_Fichier_Excel_Dialog = new System.Windows.Forms.OpenFileDialog();
        this.cb_onglet_excel = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lb_onglet = new DevExpress.XtraEditors.LabelControl();
        this.chk_1ereLigne = new DevExpress.XtraEditors.CheckEdit();
        this.lb_1ereLigne = new DevExpress.XtraEditors.LabelControl();
        this.progress_mise_a_jour = new DevExpress.XtraEditors.ProgressBarControl();
        this.lb_information = new DevExpress.XtraEditors.LabelControl();
        this.lb_titre = new DevExpress.XtraEditors.LabelControl();
        this.lb_avertissement = new DevExpress.XtraEditors.LabelControl();
        this.bt_modele = new DevExpress.XtraEditors.SimpleButton();
        this.bt_erreurs = new DevExpress.XtraEditors.SimpleButton();
        this.bt_Fermer = new DevExpress.XtraEditors.SimpleButton();
        this.bt_executer = new DevExpress.XtraEditors.SimpleButton();
        this.bt_parcourir = new DevExpress.XtraEditors.SimpleButton();
        this.lb_creation = new DevExpress.XtraEditors.LabelControl();
        this.chk_creation = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.txtFileEdit3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_onglet_excel.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chk_1ereLigne.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progress_mise_a_jour.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chk_creation.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // txtFileEdit3
        // 
        this.txtFileEdit3.Location = new System.Drawing.Point(99, 270);
        this.txtFileEdit3.Name = StringTable.GetPhrase(1114740248);
        this.txtFileEdit3.Properties.ReadOnly = true;
        this.txtFileEdit3.Size = new System.Drawing.Size(244, 20);
        this.txtFileEdit3.TabIndex = 9;
        // 
        // lb_fichier
        // 
        this.lb_fichier.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lb_fichier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lb_fichier.Location = new System.Drawing.Point(11, 273);
        this.lb_fichier.Name = StringTable.GetPhrase(1114685097);
        this.lb_fichier.Size = new System.Drawing.Size(85, 13);
        this.lb_fichier.TabIndex = 21;
        this.lb_fichier.Text = StringTable.GetPhrase(1114740232);
        // 
        // cb_onglet_excel
        // 
        this.cb_onglet_excel.Location = new System.Drawing.Point(99, 296);
        this.cb_onglet_excel.Name = StringTable.GetPhrase(1114918191);
        this.cb_onglet_excel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cb_onglet_excel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.cb_onglet_excel.Size = new System.Drawing.Size(156, 20);
        this.cb_onglet_excel.TabIndex = 22;
        // 
        // lb_onglet
        // 
        this.lb_onglet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lb_onglet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lb_onglet.Location = new System.Drawing.Point(11, 299);
        this.lb_onglet.Name = StringTable.GetPhrase(1114676483);
        this.lb_onglet.Size = new System.Drawing.Size(85, 13);
        this.lb_onglet.TabIndex = 23;
        this.lb_onglet.Text = StringTable.GetPhrase(1114918361);
        // 
        // chk_1ereLigne
        // 
        this.chk_1ereLigne.Location = new System.Drawing.Point(97, 322);
        this.chk_1ereLigne.Name = StringTable.GetPhrase(1114909028);
        this.chk_1ereLigne.Properties.Caption = string.Empty;
        this.chk_1ereLigne.Size = new System.Drawing.Size(56, 19);
        this.chk_1ereLigne.TabIndex = 24;
        // 
        // lb_1ereLigne
        // 
        this.lb_1ereLigne.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lb_1ereLigne.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lb_1ereLigne.Location = new System.Drawing.Point(11, 324);
        this.lb_1ereLigne.Name = StringTable.GetPhrase(1114676699);
        this.lb_1ereLigne.Size = new System.Drawing.Size(85, 13);
        this.lb_1ereLigne.TabIndex = 25;
        this.lb_1ereLigne.Text = StringTable.GetPhrase(1114918347);
        // 
        // progress_mise_a_jour
        // 
        this.progress_mise_a_jour.Location = new System.Drawing.Point(46, 377);
        this.progress_mise_a_jour.Name = StringTable.GetPhrase(1114851870);
        this.progress_mise_a_jour.Size = new System.Drawing.Size(381, 18);
        this.progress_mise_a_jour.TabIndex = 28;
        // 
        // lb_information
        // 
        this.lb_information.Appearance.Font = new System.Drawing.Font(StringTable.GetPhrase(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lb_information.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lb_information.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lb_information.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.lb_information.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lb_information.Location = new System.Drawing.Point(12, 34);
        this.lb_information.Name = StringTable.GetPhrase(1114637205);
        this.lb_information.Size = new System.Drawing.Size(453, 179);
        this.lb_information.TabIndex = 35;
        this.lb_information.Text = StringTable.GetPhrase(1114663959);
        // 
        // lb_titre
        // 
        this.lb_titre.Appearance.Font = new System.Drawing.Font(StringTable.GetPhrase(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lb_titre.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lb_titre.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lb_titre.Location = new System.Drawing.Point(12, 9);
        this.lb_titre.Name = StringTable.GetPhrase(1114684504);
        this.lb_titre.Size = new System.Drawing.Size(226, 19);
        this.lb_titre.TabIndex = 34;
        this.lb_titre.Text = StringTable.GetPhrase(1115000301);
        // 
        // lb_avertissement
        // 
        this.lb_avertissement.Appearance.Font = new System.Drawing.Font(StringTable.GetPhrase(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lb_avertissement.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lb_avertissement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lb_avertissement.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lb_avertissement.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.lb_avertissement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lb_avertissement.Location = new System.Drawing.Point(12, 225);
        this.lb_avertissement.Name = StringTable.GetPhrase(1114909630);
        this.lb_avertissement.Size = new System.Drawing.Size(453, 31);
        this.lb_avertissement.TabIndex = 38;
        this.lb_avertissement.Text = StringTable.GetPhrase(1114909612);
        this.lb_avertissement.Visible = false;
        // 
        // bt_modele
        // 
        this.bt_modele.Appearance.Font = new System.Drawing.Font(StringTable.GetPhrase(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.bt_modele.Appearance.Options.UseFont = true;
        this.bt_modele.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetPhrase(1114908841))));
        this.bt_modele.Location = new System.Drawing.Point(12, 458);
        this.bt_modele.Name = StringTable.GetPhrase(1114909023);
        this.bt_modele.Size = new System.Drawing.Size(127, 30);
        this.bt_modele.TabIndex = 36;
        this.bt_modele.Text = StringTable.GetPhrase(1114917470);
        this.bt_modele.Click += new System.EventHandler(this.bt_modele_Click);
        // 
        // bt_erreurs
        // 
        this.bt_erreurs.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetPhrase(1114795151))));
        this.bt_erreurs.Location = new System.Drawing.Point(246, 458);
        this.bt_erreurs.Name = StringTable.GetPhrase(1114795187);
        this.bt_erreurs.Size = new System.Drawing.Size(127, 30);
        this.bt_erreurs.TabIndex = 30;
        this.bt_erreurs.Text = StringTable.GetPhrase(1114795169);
        this.bt_erreurs.Visible = false;
        this.bt_erreurs.Click += new System.EventHandler(this.Ouvre_erreur);
        // 
        // bt_Fermer
        // 
        this.bt_Fermer.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetPhrase(1114686932))));
        this.bt_Fermer.Location = new System.Drawing.Point(379, 458);
        this.bt_Fermer.Name = StringTable.GetPhrase(1114686969);
        this.bt_Fermer.Size = new System.Drawing.Size(84, 30);
        this.bt_Fermer.TabIndex = 29;
        this.bt_Fermer.Text = StringTable.GetPhrase(1114686952);
        this.bt_Fermer.Click += new System.EventHandler(this.bt_Fermer_Click);
        // 
        // bt_executer
        // 
        this.bt_executer.Appearance.Font = new System.Drawing.Font(StringTable.GetPhrase(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.bt_executer.Appearance.Options.UseFont = true;
        this.bt_executer.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetPhrase(1114663999))));
        this.bt_executer.Location = new System.Drawing.Point(189, 408);
        this.bt_executer.Name = StringTable.GetPhrase(1114642899);
        this.bt_executer.Size = new System.Drawing.Size(95, 32);
        this.bt_executer.TabIndex = 26;
        this.bt_executer.Text = StringTable.GetPhrase(1114660336);
        this.bt_executer.Click += new System.EventHandler(this.txt_executer_Click);
        // 
        // bt_parcourir
        // 
        this.bt_parcourir.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetPhrase(1114664146))));
        this.bt_parcourir.Location = new System.Drawing.Point(349, 268);
        this.bt_parcourir.Name = StringTable.GetPhrase(1114664188);
        this.bt_parcourir.Size = new System.Drawing.Size(78, 24);
        this.bt_parcourir.TabIndex = 10;
        this.bt_parcourir.Text = StringTable.GetPhrase(1114664160);
        this.bt_parcourir.Click += new System.EventHandler(this.SimpleButton8_Click);
        // 
        // lb_creation
        // 
        this.lb_creation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lb_creation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lb_creation.Location = new System.Drawing.Point(11, 349);
        this.lb_creation.Name = StringTable.GetPhrase(1114685316);
        this.lb_creation.Size = new System.Drawing.Size(85, 13);
        this.lb_creation.TabIndex = 40;
        this.lb_creation.Text = StringTable.GetPhrase(1114931146);
        // 
        // chk_creation
        // 
        this.chk_creation.Location = new System.Drawing.Point(97, 347);
        this.chk_creation.Name = StringTable.GetPhrase(1114931196);
        this.chk_creation.Properties.Caption = string.Empty;
        this.chk_creation.Size = new System.Drawing.Size(56, 19);
        this.chk_creation.TabIndex = 39;
        // 
        // ImportForm6
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 500);
        this.Controls.Add(this.lb_creation);
        this.Controls.Add(this.chk_creation);
        this.Controls.Add(this.lb_avertissement);
        this.Controls.Add(this.bt_modele);
        this.Controls.Add(this.lb_information);
        this.Controls.Add(this.lb_titre);
        this.Controls.Add(this.bt_erreurs);
        this.Controls.Add(this.bt_Fermer);
        this.Controls.Add(this.progress_mise_a_jour);
        this.Controls.Add(this.bt_executer);
        this.Controls.Add(this.lb_1ereLigne);
        this.Controls.Add(this.chk_1ereLigne);
        this.Controls.Add(this.lb_onglet);
        this.Controls.Add(this.cb_onglet_excel);
        this.Controls.Add(this.lb_fichier);
        this.Controls.Add(this.bt_parcourir);
        this.Controls.Add(this.txtFileEdit3);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetPhrase(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetPhrase(1115000200);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.GetPhrase(1115000233);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Quitter_Frame);
        this.Load += new System.EventHandler(this.ImportForm6_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtFileEdit3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_onglet_excel.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chk_1ereLigne.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progress_mise_a_jour.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chk_creation.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
