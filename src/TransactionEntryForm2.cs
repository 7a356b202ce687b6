/*
 * Lets a user pick a client, load that client's open items into the grid, set on each item an
 * amount to collect or an adjustment, and save the whole document as one RecordWriter3 batch. The
 * same batch carries journal lines, report movements and, when needed, payment entries.
 * modoFormulario drives the flow. NuevoRegistro inserts. Consultar shows a saved document and
 * becomes Modificar on the first edit through PasarAModificar. Modificar updates by comparing the
 * grid with the stored lines, and Cancelar leaves a cleared, read-only form. dtDetalle is the
 * grid's DataSource; CalcularTotales sums it into the total fields and montototall, and condpago
 * records that payment-related fields changed. Load clears the form before it numbers or loads a
 * document, and open items load on a client change only after the form has been Shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Guardar reads its header values straight from the designer controls declared below, so changing
/// a control's binding or value type changes what gets written.
/// </summary>
public sealed class TransactionEntryForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// A single shared query runner. Each caller calls SetSql and AddParameter and then Query on
    /// the same instance, so a statement must be prepared right before its Query call. Every caller
    /// here treats a Query result above zero as failure and stops.
    /// </summary>
    QueryRunner sectorAccesoDatos;
    AppDataService objDatosApp;
    /// <summary>
    /// Supplies the journal calls (WriteAccrualLinesA, WriteAccrualLinesB, WriteHeader), the
    /// defaults read through FindIisValue, the entity lists and the currency tied to an entity.
    /// </summary>
    JournalWriter3 objDiario;
    /// <summary>
    /// Built for strCodigoCaja. It hands out the next number (ReadValue), takes a number back
    /// (WriteValue) and queues a number update inside a save batch (BuildUpdateCommand).
    /// </summary>
    CacheEntryStore objNumerador;
    /// <summary>
    /// Gives database time, the credit check run before a save, and the queued payment entries that
    /// are posted or removed.
    /// </summary>
    PriceCalculator3 objPrecios;
    /// <summary>
    /// Checks the detail rows before a save (ValidateRows) and queues signed movements per line
    /// (WriteEntryReport); negated amounts are passed to reverse stored lines.
    /// </summary>
    ReportService objFacturacionCobranza;
    /// <summary>
    /// Table behind dgvProductos. CrearTablaDetalle replaces it, while CargarPendientes clears it
    /// in place, so it must already exist; LimpiarFormulario makes sure of that.
    /// </summary>
    DataTable dtDetalle = null;
    /// <summary>
    /// Running counter that CargarPendientes appends to each generated line id. It restarts at zero
    /// on each load so ids are numbered 1, 2, 3 in query order.
    /// </summary>
    int intNroItem = 0;
    /// <summary>
    /// Set only in the Shown handler. Until then lueCliente changes made while loading do not query
    /// open items.
    /// </summary>
    bool formMostrado = false;
    /// <summary>
    /// True once the number, entity, payment condition or a grid cell changes. It decides whether
    /// Guardar runs the credit check and queues payment entries. Loading the lines clears it, and
    /// so does a committed save.
    /// </summary>
    bool condpago = false;
    /// <summary>
    /// Sum of the gcSaldo column over all lines, not the amount to collect. RunMenuAction refuses
    /// the allocation actions while it is zero or below.
    /// </summary>
    decimal montototall = 0;
    /// <summary>
    /// Header total as it was last loaded from the database, zero for a new document. It is the
    /// base of the credit-check difference and of the guard against changing a printed total.
    /// </summary>
    decimal decMontoAnterior = 0;
    /// <summary>
    /// Starts as NuevoRegistro; each constructor sets it again, and ConfigurarModo turns it into
    /// button and editor states.
    /// </summary>
    ValueConverter.EditMode modoFormulario = ValueConverter.EditMode.NuevoRegistro;
    PermissionChecker objPermisos;
    /// <summary>
    /// Built in ConfigurarMenus once the form is shown.
    /// </summary>
    GridContextMenu menuGrilla;
    /// <summary>
    /// Set by gvProductos_CellValueChanged; dgvProductos_Leave uses it to recompute totals once
    /// when focus leaves the grid.
    /// </summary>
    bool modificar = false;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl pnBtnInf;
    private System.Windows.Forms.Panel pnBtnDer;
    private DevExpress.XtraEditors.SimpleButton btnEliminar;
    private DevExpress.XtraEditors.SimpleButton btnCerrar;
    private DevExpress.XtraEditors.SimpleButton btnGuardar;
    private DevExpress.XtraGrid.GridControl dgvProductos;
    private DevExpress.XtraGrid.Views.Grid.GridView gvProductos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraEditors.DateEdit dtpClave;
    private DevExpress.XtraEditors.TextEdit txtNDocNumero;
    private DevExpress.XtraEditors.TextEdit txtHora;
    private DevExpress.XtraEditors.TextEdit txtSesion;
    private DevExpress.XtraEditors.TextEdit txtMontoTotal;
    private DevExpress.XtraEditors.LabelControl lblMontoTotal;
    private DevExpress.XtraGrid.Columns.GridColumn gcComprobante;
    private DevExpress.XtraGrid.Columns.GridColumn gcMonto;
    private DevExpress.XtraGrid.Columns.GridColumn gcAjuste;
    private DevExpress.XtraGrid.Columns.GridColumn gcSaldo;
    private DevExpress.XtraEditors.SimpleButton btnBuscarCliente;
    private DevExpress.XtraEditors.SimpleButton btnImprimir;
    private DevExpress.XtraEditors.SimpleButton btnNuevo;
    private DevExpress.XtraEditors.MemoEdit txtNotas;
    private DevExpress.XtraEditors.SimpleButton btnDel;
    private DevExpress.XtraGrid.Columns.GridColumn gcNroLinea;
    private DevExpress.XtraGrid.Columns.GridColumn gcEstado;
    private System.Windows.Forms.Timer timer1;
    private DevExpress.XtraEditors.TextEdit txtCambio;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repAjuste;
    private DevExpress.XtraEditors.TextEdit txtDocC;
    private DevExpress.XtraEditors.LookUpEdit lueCliente;
    private System.Windows.Forms.Panel pnInferior;
    private System.Windows.Forms.Panel pnTotales;
    private System.Windows.Forms.Panel pnCabecera;
    private System.Windows.Forms.Panel pnInfo;
    private DevExpress.XtraEditors.LabelControl lblNumero;
    private DevExpress.XtraEditors.LabelControl lblCliente;
    private DevExpress.XtraEditors.LabelControl lblFecha;
    private DevExpress.XtraEditors.LabelControl lblCambio;
    private DevExpress.XtraEditors.LabelControl lblMoneda;
    private DevExpress.XtraEditors.LabelControl lblSesion;
    private DevExpress.XtraEditors.LabelControl lblHora;
    private DevExpress.XtraEditors.LabelControl lblNotas;
    private DevExpress.XtraGrid.Columns.GridColumn gcCobrar;
    private DevExpress.XtraGrid.Columns.GridColumn gcFecha;
    private DevExpress.XtraGrid.Columns.GridColumn gcVencimiento;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repCobrar;
    private DevExpress.XtraGrid.Columns.GridColumn gcMoneda;
    private DevExpress.XtraEditors.LookUpEdit lueEntidad;
    private DevExpress.XtraEditors.LabelControl lblEntidad;
    private DevExpress.XtraEditors.TextEdit txtMoneda;
    private DevExpress.XtraEditors.ComboBoxEdit cmbCondPago;
    private DevExpress.XtraEditors.LabelControl lblCondPago;
    private DevExpress.XtraEditors.LabelControl lblReferencia;
    private DevExpress.XtraEditors.TextEdit txtReferencia;
    private DevExpress.XtraGrid.Columns.GridColumn gcCambio;
    private DevExpress.XtraEditors.LabelControl lblImpreso;
    private DevExpress.XtraEditors.CheckEdit chkImpreso;
    private DevExpress.XtraEditors.LabelControl lblDocC;
    private DevExpress.XtraEditors.TextEdit txtMontoAplicado;
    private DevExpress.XtraEditors.LabelControl lblMontoAplicado;
    private DevExpress.XtraEditors.SimpleButton btnCotizacion;
    private DevExpress.XtraGrid.Columns.GridColumn gcCuenta;
    private DevExpress.XtraEditors.DropDownButton btnAcciones;
    private DevExpress.XtraGrid.Columns.GridColumn gcAsignar;
    private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repAsignar;
    private DevExpress.XtraGrid.Columns.GridColumn gcCobroOriginal;
    private DevExpress.XtraGrid.Columns.GridColumn gcAjusteOriginal;

    private string strComprobante = string.Empty;
    /// <summary>
    /// Entity placed in lueEntidad by the last branch of AplicarCondicion; LimpiarFormulario
    /// reloads it through FindIisValue.
    /// </summary>
    private string strEntidadDefecto = string.Empty;
    /// <summary>
    /// Starts from FindIisValue, is replaced by btnCotizacion_Click or by CargarCobranza, and is
    /// saved on the header and passed to WriteAccrualLinesB.
    /// </summary>
    private string strCotizacion = string.Empty;
    /// <summary>
    /// Record-set name used for header inserts, updates and deletes, and for the duplicate-number
    /// check.
    /// </summary>
    private string strTipoMovCobranzaDoc = StringTable.ains(1114913786);
    /// <summary>
    /// Record-set name used for detail lines; it is also the table name passed to most Query calls.
    /// </summary>
    private string strPasarFisico = StringTable.ains(1114913760);
    /// <summary>
    /// Second record set searched by RecordExists, so a new or changed number must be free in both
    /// sets.
    /// </summary>
    private string strTipoMovCobranzaEfec = StringTable.ains(1114679925);
    /// <summary>
    /// Scope key: it builds objNumerador and is passed to the module check, row validation, the
    /// header's store field, payment entries and printing.
    /// </summary>
    private string strCodigoCaja = string.Empty;
    /// <summary>
    /// Number the form loaded, numbered or last saved. Guardar compares it with the typed number to
    /// detect renumbering and uses it as the key for updates and deletes.
    /// </summary>
    private String strNdocnumero = string.Empty;
    /// <summary>
    /// Hosts the popup that ConfigurarMenus attaches to btnAcciones.
    /// </summary>
    BarManager barManager = new BarManager();
    PopupMenu popupMenu = new PopupMenu();
    /// <summary>
    /// Filled by the out parameter of CheckPermission when saving, creating or deleting. When it is
    /// not empty it is stored on the header and passed to each audit record.
    /// </summary>
    public String AuthorizationReason = string.Empty;

    /// <summary>
    /// Opens the form for a new document. strIdComprobante becomes strCodigoCaja, the scope for
    /// numbering and saving. The Load handler later clears the form and puts a provisional number
    /// in place.
    /// </summary>
    public TransactionEntryForm2(string strIdComprobante)
    {
        InitializeComponent();
        ValueConverter.SetFormTitle((Form)this, 1, StringTable.ains(1115478861), StringTable.ains(1115256085), string.Empty);
        this.strCodigoCaja = strIdComprobante;
        this.modoFormulario = ValueConverter.EditMode.NuevoRegistro;
        this.sectorAccesoDatos = new QueryRunner(ConfigValues.Session);
        this.objPermisos = new PermissionChecker();
        this.objPrecios = new PriceCalculator3(ConfigValues.Session);
        this.objNumerador = new CacheEntryStore(this.strCodigoCaja);
        this.objDatosApp = new AppDataService(ConfigValues.Session);
        this.objDiario = new JournalWriter3();
        this.objFacturacionCobranza = new ReportService();
        this.ConfigurarModo();
        this.strNdocnumero = string.Empty;
        this.formMostrado = false;
    }

    /// <summary>
    /// Opens the form on the saved document numbered str. Load passes that number to
    /// CargarCobranza, which switches the mode to Consultar if the header is found.
    /// </summary>
    public TransactionEntryForm2(string str, string strCajaId)
    {
        InitializeComponent();
        ValueConverter.SetFormTitle((Form)this, 2, StringTable.ains(1115478899), StringTable.ains(1115256085), str);

        this.strCodigoCaja = strCajaId;
        this.modoFormulario = ValueConverter.EditMode.Modificar;
        this.sectorAccesoDatos = new QueryRunner(ConfigValues.Session);
        this.objPermisos = new PermissionChecker();
        this.objPrecios = new PriceCalculator3(ConfigValues.Session);
        this.objNumerador = new CacheEntryStore(this.strCodigoCaja);
        this.objDatosApp = new AppDataService(ConfigValues.Session);
        this.objDiario = new JournalWriter3();
        this.objFacturacionCobranza = new ReportService();
        this.ConfigurarModo();
        this.strNdocnumero = str;
        this.formMostrado = false;
    }

    /// <summary>
    /// LimpiarFormulario runs first so that loaded values overwrite the defaults and do not get
    /// reset by them.
    /// </summary>
    private void TransactionEntryForm2_Load(object sender, EventArgs e)
    {
        LimpiarFormulario();

        if (modoFormulario == ValueConverter.EditMode.NuevoRegistro)
        {
            NumeroProvisorio();
        }
        else if (modoFormulario == ValueConverter.EditMode.Modificar)
        {
            // If CargarCobranza finds no header, the form stays cleared and the mode stays
            // Modificar.
            CargarCobranza(strNdocnumero);
        }

        // Currency and rate fields are hidden unless AppSettings.ForeignCurrencyEnabled is set.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            this.txtMoneda.Visible = false;
            this.txtCambio.Visible = false;
            this.lblMoneda.Visible = false;
            this.lblCambio.Visible = false;
            this.gcMoneda.Visible = false;
            this.gcCambio.Visible = false;
        }

        // Visual styling only; no data changes.
        ValueConverter.ApplyButtonLook(pnBtnInf);
        ValueConverter.ApplyButtonLook(btnNuevo);
        ValueConverter.ApplyButtonLook(btnGuardar);
        ValueConverter.ApplyButtonLook(btnEliminar);
        ValueConverter.ApplyButtonLook(btnImprimir);
        ValueConverter.ApplyButtonLook(btnCerrar);
        ValueConverter.ApplyButtonLook((SimpleButton)btnAcciones);

        ValueConverter.ApplyEditorLook(gvProductos);
        ValueConverter.ApplyStyle(gcComprobante);
        ValueConverter.ApplyStyle(gcFecha);
        ValueConverter.ApplyStyle(gcVencimiento);
        ValueConverter.ApplyStyle(gcMoneda);
        ValueConverter.ApplyStyle(gcCambio);
        ValueConverter.ApplyStyle(gcMonto);
        ValueConverter.ApplyStyle(gcAjuste);
        ValueConverter.ApplyStyle(gcSaldo);
        ValueConverter.ApplyStyle(gcCobrar);
    }

    /// <summary>
    /// The column keys must match the grid columns' FieldName values for the grid to bind them. The
    /// decimal columns back gcCambio, gcMonto, gcAjuste, gcSaldo and gcCobrar plus gcCobroOriginal
    /// and gcAjusteOriginal, the dates back gcFecha and gcVencimiento, and the rest hold text.
    /// </summary>
    private void CrearTablaDetalle()
    {
        dtDetalle = null;
        dtDetalle = new DataTable(StringTable.ains(1114638785));
        dtDetalle.Columns.Add(StringTable.ains(1114679833));
        dtDetalle.Columns.Add(StringTable.ains(1114638846));
        dtDetalle.Columns.Add(StringTable.ains(1115326810));
        dtDetalle.Columns.Add(StringTable.ains(1114682231));
        dtDetalle.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
        dtDetalle.Columns.Add(StringTable.ains(1115367395), typeof(DateTime));
        dtDetalle.Columns.Add(StringTable.ains(1114681173));
        dtDetalle.Columns.Add(StringTable.ains(1114654508));
        dtDetalle.Columns.Add(StringTable.ains(1115367316), typeof(decimal));
        dtDetalle.Columns.Add(StringTable.ains(1114914940), typeof(decimal));
        dtDetalle.Columns.Add(StringTable.ains(1114914924), typeof(decimal));
        dtDetalle.Columns.Add(StringTable.ains(1115367298), typeof(decimal));
        dtDetalle.Columns.Add(StringTable.ains(1114914846), typeof(decimal));
        dtDetalle.Columns.Add(StringTable.ains(1114749296));
        dtDetalle.Columns.Add(StringTable.ains(1115326847), typeof(decimal));
        dtDetalle.Columns.Add(StringTable.ains(1115326795), typeof(decimal));

        // Line ids generated afterwards restart from 1.
        intNroItem = 0;
    }

    /// <summary>
    /// Sets buttons, title and editability for the current mode. The first three modes call
    /// HabilitarEdicion(false), which leaves the header editable. Cancelar passes true, so the
    /// cleared form becomes read-only until btnNuevo starts a new document.
    /// </summary>
    private void ConfigurarModo()
    {
        switch (this.modoFormulario)
        {
            case ValueConverter.EditMode.NuevoRegistro:
                // An unsaved document has nothing to print, and btnNuevo would only refuse while a
                // new document is open.
                this.btnNuevo.Enabled = false;
                this.btnImprimir.Enabled = false;
                this.btnEliminar.Enabled = true;
                this.btnGuardar.Enabled = true;
                // In new mode btnEliminar gets the refresh image and its other caption, because
                // Eliminar there only discards the unsaved document and touches no stored rows.
                this.btnEliminar.Image = (Image)iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle((Form)this, 1, StringTable.ains(1115478861), StringTable.ains(1115256085), string.Empty);
                this.btnEliminar.Text = StringTable.ains(1114684971);
                HabilitarEdicion(false);
                break;
            case ValueConverter.EditMode.Modificar:
                this.btnNuevo.Enabled = true;
                this.btnImprimir.Enabled = true;
                this.btnEliminar.Enabled = true;
                this.btnGuardar.Enabled = true;
                this.btnEliminar.Image = (Image)iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle((Form)this, 2, StringTable.ains(1115478899), StringTable.ains(1115256085), strNdocnumero);
                this.btnEliminar.Text = StringTable.ains(1114676945);
                HabilitarEdicion(false);
                break;
            case ValueConverter.EditMode.Consultar:
                this.btnNuevo.Enabled = true;
                this.btnImprimir.Enabled = true;
                this.btnEliminar.Enabled = true;
                // Consultar disables saving; the first edit moves to Modificar through
                // PasarAModificar, and the ConfigurarModo call there enables btnGuardar again.
                this.btnGuardar.Enabled = false;
                this.btnEliminar.Image = (Image)iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle((Form)this, 2, StringTable.ains(1115478899), StringTable.ains(1115256085), strNdocnumero);
                this.btnEliminar.Text = StringTable.ains(1114676945);
                HabilitarEdicion(false);
                break;
            case ValueConverter.EditMode.Cancelar:
                this.btnNuevo.Enabled = true;
                this.btnImprimir.Enabled = false;
                this.btnEliminar.Enabled = false;
                this.btnGuardar.Enabled = false;
                this.btnEliminar.Image = (Image)iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle((Form)this, 1, StringTable.ains(1115478861), StringTable.ains(1115256085), string.Empty);
                // Cancelar is the state after a delete or discard, so the form is cleared here
                // before it is made read-only.
                LimpiarFormulario();
                this.btnEliminar.Text = StringTable.ains(1114684971);
                HabilitarEdicion(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Resets header fields, lookups and the line table to their defaults and reapplies formats.
    /// Callers set modoFormulario before calling it because the date editor's look depends on the
    /// mode.
    /// </summary>
    private void LimpiarFormulario()
    {
        // The defaults come from objDiario each time, so a changed setting takes effect on the
        // next clear.
        this.strComprobante = objDiario.FindIisValue(StringTable.ains(1114687574));
        this.strEntidadDefecto = objDiario.FindIisValue(StringTable.ains(1114687531));
        this.strCotizacion = objDiario.FindIisValue(StringTable.ains(1114690818));

        this.txtNDocNumero.Text = string.Empty;
        this.txtDocC.EditValue = AppSettings.OfficeCode;
        // HabilitarEdicion has already set ReadOnly. A date the user may edit starts at the local
        // clock, while a locked date takes the database time so users cannot shift it.
        if (!this.dtpClave.Properties.ReadOnly)
        {
            this.dtpClave.EditValue = System.DateTime.Now;
        }
        else
        {
            this.dtpClave.EditValue = objPrecios.GetDatabaseTime();
        }

        this.txtReferencia.EditValue = String.Empty;
        this.lueCliente.EditValue = string.Empty;

        this.txtMoneda.Text = string.Empty;
        this.txtCambio.EditValue = 0m;
        this.txtNotas.Text = string.Empty;
        this.dgvProductos.DataSource = null;
        // Session value shown on the form and written to the header on save.
        this.txtSesion.EditValue = PermissionChecker.ChildSettings;
        this.txtMontoTotal.EditValue = 0m;
        this.txtMontoAplicado.EditValue = 0m;
        this.chkImpreso.Checked = false;

        this.cmbCondPago.Enabled = true;
        decMontoAnterior = 0;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // The condition combo and client lookup are refilled on each clear, so they reflect
        // current data.
        UiHelper.FillByCategory(cmbCondPago, StringTable.ains(1114913686));
        objDatosApp.SetupLookUpFiltered(lueCliente, StringTable.ains(1114698946));

        // Supervisors and administrators get the entity list with an empty filter; other roles get
        // it filtered by a fixed key and the extra flag.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrador)
            objDiario.PopulateLookUpWithFlags(lueEntidad, string.Empty, true, false);
        else
            objDiario.PopulateLookUpWithFlags(lueEntidad, StringTable.ains(1114677748), true, true);
        this.lueEntidad.EditValue = string.Empty;

        // The grid's DataSource was set to null above and stays that way until lines load, so
        // CalcularTotales finds nothing to sum on a cleared form.
        CrearTablaDetalle();

        // The printed box ends up checked; the earlier false is overridden here.
        this.chkImpreso.Checked = true;

        // The two totals are computed by CalcularTotales and are never typed in.
        txtMontoAplicado.Enabled = false;
        txtMontoTotal.Enabled = false;

        ValueConverter.FormatRate(txtCambio);
        ValueConverter.FormatAmount(txtMontoTotal, true);
        ValueConverter.FormatAmount(txtMontoAplicado, true);
        ValueConverter.FormatAmountComponent(repAjuste);
        ValueConverter.FormatAmountComponent(repCobrar);
        ValueConverter.FormatAmount(gcMonto);
        ValueConverter.FormatAmount(gcAjuste);
        ValueConverter.FormatAmount(gcSaldo);
        ValueConverter.FormatAmount(gcCobrar);
        ValueConverter.ApplyEditorLook(gcCambio);

        // New documents get the editor look on the date and saved ones the button look.
        if (this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
            ValueConverter.ApplyEditorLook(dtpClave);
        else
            ValueConverter.ApplyButtonLook(dtpClave);

        CacheHub sd = new CacheHub(ConfigValues.Session.BuildConnectionString());
        sd.Refresh();

        // A fresh form has no pending grid edits for dgvProductos_Leave to total.
        modificar = false;
    }

    /// <summary>
    /// blnSoloLectura true makes the header read-only. The number and date are locked whenever the
    /// matching permission check returns true, whatever the flag. Mode and role checks that come
    /// later override the flag for the client, condition, quote button and allocation actions.
    /// </summary>
    private void HabilitarEdicion(bool blnSoloLectura)
    {
        // A true result from HasAccess locks the number, so only users for whom it returns false
        // can edit it.
        if (this.objPermisos.HasAccess(StringTable.ains(1115478831), PermissionChecker.AccessLevel.EditNumber, true))
            this.txtNDocNumero.Properties.ReadOnly = true;
        else
            this.txtNDocNumero.Properties.ReadOnly = blnSoloLectura;

        if (this.objPermisos.HasAccess(StringTable.ains(1115478831), PermissionChecker.AccessLevel.EditDate, true))
            this.dtpClave.Properties.ReadOnly = true;
        else
            this.dtpClave.Properties.ReadOnly = blnSoloLectura;

        this.lueCliente.Properties.ReadOnly = blnSoloLectura;
        this.lueEntidad.Properties.ReadOnly = blnSoloLectura;
        this.txtCambio.Properties.ReadOnly = blnSoloLectura;
        this.cmbCondPago.Properties.ReadOnly = blnSoloLectura;
        // The rate box starts disabled; HabilitarCambio enables it once the entity sets a currency
        // that is not the local one.
        this.txtCambio.Enabled = false;
        // The totals stay read-only in every mode.
        this.txtMontoTotal.Properties.ReadOnly = true;
        this.txtMontoAplicado.Properties.ReadOnly = true;
        this.txtNotas.Properties.ReadOnly = blnSoloLectura;
        this.btnDel.Enabled = !blnSoloLectura;
        this.btnBuscarCliente.Enabled = !blnSoloLectura;
        this.txtMoneda.Enabled = false;
        this.btnCotizacion.Enabled = !blnSoloLectura;

        // When this HasAccess check returns true, the quote button is disabled even on an editable
        // form.
        if (this.objPermisos.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.View, false))
            this.btnCotizacion.Enabled = false;
        else
            this.btnCotizacion.Enabled = !blnSoloLectura;

        // A saved document keeps its client and condition, since the saved lines and payment
        // entries depend on them.
        if (this.modoFormulario == ValueConverter.EditMode.Modificar || this.modoFormulario == ValueConverter.EditMode.Consultar)
        {
            this.lueCliente.Properties.ReadOnly = true;
            this.btnBuscarCliente.Enabled = false;
            this.cmbCondPago.Enabled = false;
        }

        // These two roles neither see nor use the quote button, whatever the earlier steps set.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Vendedor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Cajero)
        {
            this.btnCotizacion.Enabled = false;
            this.btnCotizacion.Visible = false;
        }

        // Allocation actions and the per-row assign link only work in new mode, matching
        // RunMenuAction, which ignores them otherwise.
        if (this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
        {
            btnAcciones.Enabled = true;
            gcAsignar.Visible = true;
        }
        else
        {
            btnAcciones.Enabled = false;
            gcAsignar.Visible = false;
        }
    }

    /// <summary>
    /// Called by most edit handlers. It only acts in Consultar, so edits on a new or
    /// already-modified document leave the mode alone.
    /// </summary>
    private void PasarAModificar()
    {
        if (this.modoFormulario == ValueConverter.EditMode.Consultar)
        {
            this.modoFormulario = ValueConverter.EditMode.Modificar;
            ConfigurarModo();
        }
    }

    /// <summary>
    /// Refreshes each open browser form found by name, so its listing shows the saved or deleted
    /// document.
    /// </summary>
    private void RefrescarListados()
    {
        for (int intCnt = 0; intCnt < Application.OpenForms.Count; intCnt++)
        {
            Form frm = Application.OpenForms[intCnt];
            if (frm.Name.Equals(StringTable.ains(1115478994)))
            {
                ((RecordBrowserForm3)frm).RefreshData();
            }
        }
    }

    /// <summary>
    /// Takes the real number from objNumerador. The field is set to match, so Guardar sees no
    /// renumbering afterwards.
    /// </summary>
    private void Numerador()
    {
        this.txtNDocNumero.Text = objNumerador.ReadValue();
        this.strNdocnumero = this.txtNDocNumero.Text;
    }

    /// <summary>
    /// Puts fixed text in the number box. Guardar replaces it with a real number at save time when
    /// the box holds the text that check expects.
    /// </summary>
    private void NumeroProvisorio()
    {
        this.txtNDocNumero.Text = StringTable.ains(1114699045);
        this.strNdocnumero = this.txtNDocNumero.Text;
    }

    /// <summary>
    /// Sums gcCobrar into txtMontoTotal, gcAjuste into txtMontoAplicado and gcSaldo into
    /// montototall. For example, balances 300 and 200, collect 100 and 0, adjust 25 and 0 give a
    /// total of 100, an applied amount of 25 and montototall 500. With no DataSource it returns
    /// before changing anything.
    /// </summary>
    private void CalcularTotales()
    {
        // This local shadows the field of the same name and reads the grid's current DataSource
        // instead.
        System.Data.DataTable dtDetalle;
        dtDetalle = (System.Data.DataTable)this.dgvProductos.DataSource;

        decimal decTotal, decAplicado, decSaldoTotal;
        string strMoneda;

        decTotal = 0;
        decAplicado = 0;
        decSaldoTotal = 0;
        strMoneda = string.Empty;

        if (dtDetalle == null)
        {
            return;
        }

        foreach (System.Data.DataRow dr in dtDetalle.Rows)
        {
            decimal decCobrar, decAjuste, decSaldo;

            strMoneda = ValueConverter.ToText(dr[StringTable.ains(1114681173)]);
            objDatosApp.GetExchangeRate(strMoneda);
            decCobrar = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
            decAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);
            decSaldo = ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]);

            objDatosApp.GetCurrencyName(strMoneda);
            decTotal = decTotal + decCobrar;
            decAplicado = decAplicado + decAjuste;
            decSaldoTotal = decSaldoTotal + decSaldo;
        }

        // Only balances go into montototall; the allocation actions read it and nothing is shown.
        this.montototall = decSaldoTotal;

        this.txtMontoTotal.EditValue = decTotal;
        this.txtMontoAplicado.EditValue = decAplicado;

        // Any recompute on a document in Consultar moves it to Modificar.
        PasarAModificar();
    }

    /// <summary>
    /// Validates the form, then builds one RecordWriter3 batch and executes it. New documents
    /// insert the header and each line with an amount. Modified ones update the header, delete and
    /// reverse removed lines, update edited lines with only the difference, insert added lines and
    /// requeue journal lines for all lines. Any early return leaves the database untouched because
    /// nothing runs before Execute. On success it reloads the document and sets Consultar.
    /// </summary>
    private void Guardar()
    {
        // Only an edit of a saved document needs the modify permission; new documents pass here
        // and the permission prompt fills AuthorizationReason.
        if (this.modoFormulario == ValueConverter.EditMode.Modificar && !this.objPermisos.CheckPermission(StringTable.ains(1115478831), PermissionChecker.AccessLevel.Modify, true, out AuthorizationReason))
        {
            return;
        }

        AccessChecker4 oe = new AccessChecker4(ConfigValues.Session, true);
        // Stops silently if the module check for this store and record set fails; IsModuleOpen is
        // expected to show its own message.
        if (!oe.IsModuleOpen(this.strTipoMovCobranzaDoc, StringTable.ains(1114684745), StringTable.ains(1114687429), this.strCodigoCaja)) return;

        RecordWriter3 ojc;
        String strMensaje = String.Empty;
        // Shadows the field: strNdocnumero alone is the typed number, this.strNdocnumero the
        // number the record was loaded or numbered as. Renumbering is detected by comparing the
        // two.
        string strNdocnumero;
        RecordWriter3 ojd;
        decimal decMontoTotal, decMontoAjuste;
        int intIdentity;
        DateTime dtpFechaHora;
        string strArticulo, strAlmacen;
        System.Data.DataTable dtbDetalle;
        int intFila;
        string strCondicion;
        System.Data.DataTable dtbDatos;
        string strError = string.Empty;
        intIdentity = -1;
        decMontoTotal = 0;
        decMontoAjuste = 0;
        strArticulo = string.Empty;
        strAlmacen = string.Empty;
        // The combo text, not its code, is compared later with fixed condition texts.
        strCondicion = Convert.ToString(this.cmbCondPago.Text);

        string strFecha = string.Empty;

        // UiHelper.ValidateStartDate rejects the chosen date and the save ends there.
        if (!UiHelper.ValidateStartDate(this.dtpClave.DateTime, true, out strFecha))
        {
            return;
        }

        strNdocnumero = this.txtNDocNumero.Text.Trim();

        if (this.txtNDocNumero.Text.Trim().Equals(String.Empty))
        {
            strMensaje = StringTable.ains(1114699216);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.txtNDocNumero.Focus();
            this.txtNDocNumero.EditValue = strNdocnumero;
            return;
        }

        if (this.dtpClave.EditValue == null)
        {
            strMensaje = StringTable.ains(1114699253);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.dtpClave.Focus();
            return;
        }

        if (this.lueCliente.Text.Trim().Equals(String.Empty))
        {
            strMensaje = StringTable.ains(1115366436);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.lueCliente.Focus();
            return;
        }

        // Calling ToString on the entity's EditValue requires a non-null value; LimpiarFormulario
        // and AplicarCondicion set an empty string rather than null.
        if (this.lueEntidad.EditValue.ToString().Equals(String.Empty))
        {
            strMensaje = StringTable.ains(1114645526);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.lueEntidad.Focus();
            return;
        }

        // The entity can hold a value whose display text is empty, so the text is checked too.
        if (this.lueEntidad.Text.Trim().Equals(string.Empty))
        {
            strMensaje = StringTable.ains(1114698445);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.lueEntidad.Focus();
            return;
        }

        dtbDetalle = (System.Data.DataTable)this.dgvProductos.DataSource;
        if (dtbDetalle == null)
        {
            strMensaje = StringTable.ains(1115366635);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (dtbDetalle.Rows.Count == 0)
        {
            strMensaje = StringTable.ains(1115366635);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // A total of zero or less needs the user's consent, and No is the default button.
        if (Convert.ToDecimal(this.txtMontoTotal.EditValue) <= 0)
        {
            strMensaje = StringTable.ains(1115366531);
            if (MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
        }

        decimal decMontoCobrado;
        // The credit check runs only when payment-related fields changed and the combo shows the
        // one condition compared here.
        if (this.condpago.Equals(true) && this.cmbCondPago.Text.Equals(StringTable.ains(1115077510)))
        {
            // Only the increase over the last saved total is checked. For example, 300 saved and
            // 450 now gives 150. For a new document decMontoAnterior is 0, so the whole total is
            // checked.
            decMontoCobrado = Convert.ToDecimal(this.txtMontoTotal.EditValue) - this.decMontoAnterior;

            if (objPrecios.CheckCreditDifference(this.lueCliente.EditValue.ToString(), decMontoCobrado, this.txtDocC.EditValue.ToString(), true) == false)
            {
                return;
            }
        }

        string strArtCOD;
        // A non-empty result names the offending item, and the message wraps it in fixed texts
        // before stopping the save.
        strArtCOD = this.objFacturacionCobranza.ValidateRows(dtbDetalle, this.strCodigoCaja);

        if (!string.IsNullOrEmpty(strArtCOD))
        {
            strMensaje = StringTable.ains(1115474245) + strArtCOD + StringTable.ains(1115479033);
            MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // A placeholder; each branch below sets the timestamp again.
        dtpFechaHora = System.DateTime.Now;
        intFila = 0;

        ValueConverter.SetProgress(10);
        #region Nuevo
        if (this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
        {
            // An editable date keeps the chosen day but takes the current clock time, so 5 March
            // picked at 14:07:33 gives 5 March 14:07:33. A locked date uses database time.
            if (this.dtpClave.Properties.ReadOnly == false)
            {
                int intAnho = Convert.ToInt32(this.dtpClave.DateTime.Year);
                int intMes = Convert.ToInt32(this.dtpClave.DateTime.Month);
                int intDia = Convert.ToInt32(this.dtpClave.DateTime.Day);
                int intHora = Convert.ToInt32(DateTime.Now.Hour);
                int intMinuto = Convert.ToInt32(DateTime.Now.Minute);
                int intSegundo = Convert.ToInt32(DateTime.Now.Second);
                dtpFechaHora = new DateTime(intAnho, intMes, intDia, intHora, intMinuto, intSegundo);
            }
            else
            {
                dtpFechaHora = objPrecios.GetDatabaseTime();
            }

            // When HasAccess returns false, BuildRateMessage checks the lines against the
            // timestamp and any message it returns stops the save.
            if (this.objPermisos.HasAccess(StringTable.ains(1115478934), PermissionChecker.AccessLevel.View, false) == false)
            {
                strMensaje = this.objDatosApp.BuildRateMessage(dtbDetalle, dtpFechaHora, StringTable.ains(1115294851));
                if (strMensaje != String.Empty)
                {
                    MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Toma el numerador al guardar
            if (this.txtNDocNumero.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                this.Numerador();
                strNdocnumero = this.txtNDocNumero.Text.Trim();
            }

            // RecordExists returning 1 means the number is already taken in the header set.
            intIdentity = this.sectorAccesoDatos.RecordExists(strTipoMovCobranzaDoc, StringTable.ains(1114679816), strNdocnumero);
            if (intIdentity == 1)
            {
                strMensaje = string.Format(StringTable.ains(1114698582), strNdocnumero);
                MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtNDocNumero.Focus();
                return;
            }

            // The number must also be free in the second record set.
            intIdentity = this.sectorAccesoDatos.RecordExists(strTipoMovCobranzaEfec, StringTable.ains(1114679816), strNdocnumero);
            if (intIdentity == 1)
            {
                strMensaje = string.Format(StringTable.ains(1114698582), strNdocnumero);
                MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtNDocNumero.Focus();
                return;
            }

            // The header insert is queued first. EndCommand() ends each record before the next ojc()
            // starts another.
            ojd = new RecordWriter3();

            // Every record below is queued on this single writer; nothing reaches the database
            // until Execute.
            ojd.Begin(RecordWriter3.BatchAction.Insert, strTipoMovCobranzaDoc);
            ojd.SetValue(StringTable.ains(1114679816), strNdocnumero);
            ojd.SetValue(StringTable.ains(1114698511), this.txtDocC.EditValue);
            ojd.SetValue(StringTable.ains(1114686090), dtpFechaHora);
            ojd.SetValue(StringTable.ains(1114682231), this.strCodigoCaja);
            ojd.SetValue(StringTable.ains(1114698741), this.lueCliente.EditValue);
            ojd.SetValue(StringTable.ains(1114681173), this.txtMoneda.EditValue);
            ojd.SetValue(StringTable.ains(1114698528), this.txtCambio.EditValue);
            ojd.SetValue(StringTable.ains(1115366776), this.txtMontoTotal.EditValue);
            ojd.SetValue(StringTable.ains(1115366761), this.lueEntidad.EditValue);
            ojd.SetValue(StringTable.ains(1114915893), this.txtMontoAplicado.EditValue);
            ojd.SetValue(StringTable.ains(1114915862), this.strCotizacion);
            // The combo label is stored through UiHelper.MapOptionCode; CargarCobranza reads it
            // back through UiHelper.MapOptionLabel.
            ojd.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(this.cmbCondPago.EditValue.ToString()));
            ojd.SetValue(StringTable.ains(1114752562), this.txtReferencia.Text);
            ojd.SetValue(StringTable.ains(1114686122), this.txtNotas.EditValue.ToString());
            ojd.SetValue(StringTable.ains(1114698696), this.txtSesion.EditValue);
            ojd.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
            ojd.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            ojd.SetValue(StringTable.ains(1114916057), this.chkImpreso.Checked);

            if (chkImpreso.Checked)
            {
                // The date field under this key is written only when the printed box is checked.
                ojd.SetValue(StringTable.ains(1115365459), this.dtpClave.DateTime);
            }

            if (!string.IsNullOrEmpty(AuthorizationReason))
            {
                ojd.SetValue(StringTable.ains(1114698643), AuthorizationReason);
            }

            ojd.EndCommand();

            ValueConverter.SetProgress(20);
            // Shared running counter that each journal call increments, so the header lines follow
            // the item lines in one sequence.
            int num = 0;
            foreach (System.Data.DataRow dr in dtbDetalle.Rows)
            {
                decMontoTotal = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
                decMontoAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);
                strArticulo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
                strAlmacen = ValueConverter.ToText(dr[StringTable.ains(1114682231)]);
                string strNroLinea = strNdocnumero + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                // Lines with nothing collected and nothing adjusted are skipped: no detail row, no
                // journal lines, no report movement.
                if (decMontoTotal > 0 || decMontoAjuste > 0)
                {
                    ojd.Begin(RecordWriter3.BatchAction.Insert, strPasarFisico);
                    ojd.SetValue(StringTable.ains(1114679833), strNroLinea);
                    ojd.SetValue(StringTable.ains(1114679816), strNdocnumero);
                    ojd.SetValue(StringTable.ains(1115326810), strArticulo);
                    ojd.SetValue(StringTable.ains(1114682231), strAlmacen);
                    ojd.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
                    ojd.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(dr[StringTable.ains(1115367316)]));
                    ojd.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(dr[StringTable.ains(1114914940)]));
                    ojd.SetValue(StringTable.ains(1114914924), decMontoAjuste);
                    ojd.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]));
                    ojd.SetValue(StringTable.ains(1114914846), decMontoTotal);
                    ojd.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                    ojd.EndCommand();

                    string strCuenta = ValueConverter.ToText(dr[StringTable.ains(1114654508)]);

                    string strComentario;
                    strComentario = StringTable.ains(1114918473) + strArticulo + StringTable.ains(1114670877) + this.txtNotas.Text;

                    // Journal lines for this item use the account stored in the gcCuenta column
                    // and the amounts of this line.
                    this.objDiario.WriteAccrualLinesA(
                        strNdocnumero,
                        dtpFechaHora,
                        strCuenta,
                        decMontoAjuste,
                        decMontoTotal,
                        strComentario,
                        Convert.ToString(this.txtDocC.EditValue),
                        JournalWriter3.SettingKeyOne,
                        StringTable.ains(1114675082),
                        strCondicion,
                        ref ojd,
                        ref num);

                    // Queues this line's movement with positive amounts; an update or delete later
                    // reverses it with the sign flipped.
                    this.objFacturacionCobranza.WriteEntryReport(
                        strArticulo,
                        strAlmacen,
                        decMontoAjuste,
                        decMontoTotal,
                        ref ojd);
                    intFila++;

                    ValueConverter.UpdateProgress((decimal)dtbDetalle.Rows.Count, intFila, 20, 80);
                }
            }

            // Header-level journal lines use the entity, quote and the two totals, after all item
            // lines.
            this.objDiario.WriteAccrualLinesB(
                strNdocnumero,
                dtpFechaHora,
                this.lueEntidad.EditValue.ToString(),
                this.strCotizacion,
                Convert.ToDecimal(this.txtMontoTotal.EditValue),
                Convert.ToDecimal(this.txtMontoAplicado.EditValue),
                this.txtNotas.Text,
                Convert.ToString(this.txtDocC.EditValue),
                JournalWriter3.SettingKeyOne,
                StringTable.ains(1114675082),
                strCondicion,
                ref ojd,
                ref num);

            // When the typed number differs from the number the form started with, the numerator
            // change goes into the same batch, so it commits or fails with the document.
            if (!this.strNdocnumero.Equals(strNdocnumero))
            {
                this.objNumerador.BuildUpdateCommand(this.strNdocnumero, strNdocnumero, ref ojd);
            }

            // condpago is cleared only once the batch commits, so a retry after a failed save
            // queues its records again.
            if (this.condpago.Equals(true))
            {
                if (this.cmbCondPago.Text.Equals(StringTable.ains(1115077510)) && Convert.ToDecimal(this.txtMontoTotal.EditValue) != 0)
                {
                    // Posted only for the combo condition checked above and a non-zero total,
                    // stamped with the same timestamp as the header.
                    this.objPrecios.PostPaymentEntry(
                        strNdocnumero,
                        this.lueEntidad.EditValue.ToString(),
                        dtpFechaHora,
                        this.strCodigoCaja,
                        Convert.ToDecimal(this.txtMontoTotal.EditValue),
                        this.lueCliente.EditValue.ToString(),
                        this.txtDocC.EditValue.ToString(),
                        StringTable.ains(1115478975),
                        ref ojd);
                }
            }
            // Execute returns 0 on success; the writer is dropped either way, so a retry builds a
            // new batch.
            intIdentity = ojd.Execute(out strError);
            ojd = null;

            if (intIdentity == 0)
            {
                // From here on, only a later edit sets condpago again.
                this.condpago = false;
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.CustomerCollection, strAlmacen, StringTable.ains(1115478954), String.Empty, strNdocnumero, NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, AuthorizationReason);
                this.strNdocnumero = strNdocnumero;
                // Reloading from the database shows what was stored and switches the mode to
                // Consultar.
                CargarCobranza(strNdocnumero);
                strMensaje = string.Format(StringTable.ains(1114697822), strNdocnumero);
                String strAviso;
                // BuildYearWarning returns an empty string when there is nothing to add to the
                // success message.
                strAviso = objDatosApp.BuildYearWarning(dtpFechaHora);
                if (strAviso != String.Empty)
                {
                    strMensaje += strAviso;
                }
                MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.modoFormulario = ValueConverter.EditMode.Consultar;
                ConfigurarModo();
                RefrescarListados();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
                return;
            }

            // A result of -2 moves the form to Modificar, so the next save goes through the update
            // branch instead of inserting again.
            if (intIdentity == -2)
            {
                this.modoFormulario = ValueConverter.EditMode.Modificar;
            }

            strMensaje = string.Format(StringTable.ains(1115366870), strNdocnumero);
            ErrorReporter.Show(strMensaje, strError);
            return;
        }
        #endregion
        #region Modificar
        // Updates a stored document. Lines are matched to stored lines by line key, and only
        // differences are posted to reports, while the journal lines are rebuilt for every line.
        if (this.modoFormulario == ValueConverter.EditMode.Modificar)
        {
            // Unlike a new document, the full date and time in the picker are kept.
            int intAnho = Convert.ToInt32(this.dtpClave.DateTime.Year);
            int intMes = Convert.ToInt32(this.dtpClave.DateTime.Month);
            int intDia = Convert.ToInt32(this.dtpClave.DateTime.Day);
            int intHora = Convert.ToInt32(this.dtpClave.DateTime.Hour);
            int intMinuto = Convert.ToInt32(this.dtpClave.DateTime.Minute);
            int intSegundo = Convert.ToInt32(this.dtpClave.DateTime.Second);
            dtpFechaHora = new DateTime(intAnho, intMes, intDia, intHora, intMinuto, intSegundo);

            if (this.objPermisos.HasAccess(StringTable.ains(1115478934), PermissionChecker.AccessLevel.View, false) == false)
            {
                strMensaje = this.objDatosApp.BuildRateMessage(dtbDetalle, dtpFechaHora, StringTable.ains(1115294851));
                if (strMensaje != String.Empty)
                {
                    MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // A saved document cannot take the fixed number text; the user must type a real
            // number.
            if (this.txtNDocNumero.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                strMensaje = string.Format(StringTable.ains(1114697783), strNdocnumero);
                MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtNDocNumero.Focus();
                return;
            }

            // The original number must still exist. If the document was deleted elsewhere, the
            // form falls back to Cancelar.
            intIdentity = this.sectorAccesoDatos.RecordExists(strTipoMovCobranzaDoc, StringTable.ains(1114679816), this.strNdocnumero);
            if (intIdentity == 0)
            {
                strMensaje = string.Format(StringTable.ains(1114697974), this.strNdocnumero);
                MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.modoFormulario = ValueConverter.EditMode.Cancelar;
                ConfigurarModo();
                return;
            }

            // Renumbering is allowed only to a number free in both record sets.
            if (!strNdocnumero.Equals(this.strNdocnumero))
            {
                intIdentity = this.sectorAccesoDatos.RecordExists(strTipoMovCobranzaDoc, StringTable.ains(1114679816), strNdocnumero);
                if (intIdentity == 1)
                {
                    strMensaje = string.Format(StringTable.ains(1114698582), strNdocnumero);
                    MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtNDocNumero.Focus();
                    return;
                }

                intIdentity = this.sectorAccesoDatos.RecordExists(strTipoMovCobranzaEfec, StringTable.ains(1114679816), strNdocnumero);
                if (intIdentity == 1)
                {
                    strMensaje = string.Format(StringTable.ains(1114698582), strNdocnumero);
                    MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtNDocNumero.Focus();
                    return;
                }
            }

            // For this condition, a printed document may not change its total; the comparison is
            // against the total as loaded.
            if (strCondicion.Equals(StringTable.ains(1114679437)) && chkImpreso.Checked && decMontoAnterior != Convert.ToDecimal(this.txtMontoTotal.EditValue))
            {
                strMensaje = StringTable.ains(1115366882);
                MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ojc = new RecordWriter3();

            // The header is updated where the key equals the old number while the new typed number
            // is written, so one statement renumbers it.
            ojc.Begin(RecordWriter3.BatchAction.Update, strTipoMovCobranzaDoc);
            ojc.SetValue(StringTable.ains(1114679816), strNdocnumero);
            ojc.SetValue(StringTable.ains(1114698511), this.txtDocC.EditValue);
            ojc.SetValue(StringTable.ains(1114686090), dtpFechaHora);
            ojc.SetValue(StringTable.ains(1114682231), strCodigoCaja);
            ojc.SetValue(StringTable.ains(1114698741), this.lueCliente.EditValue);
            ojc.SetValue(StringTable.ains(1114681173), this.txtMoneda.EditValue);
            ojc.SetValue(StringTable.ains(1114698528), this.txtCambio.EditValue);
            ojc.SetValue(StringTable.ains(1115366776), this.txtMontoTotal.EditValue);
            ojc.SetValue(StringTable.ains(1115366761), this.lueEntidad.EditValue);
            ojc.SetValue(StringTable.ains(1114915893), this.txtMontoAplicado.EditValue);
            ojc.SetValue(StringTable.ains(1114915862), this.strCotizacion);
            ojc.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(this.cmbCondPago.EditValue.ToString()));
            ojc.SetValue(StringTable.ains(1114752562), this.txtReferencia.Text);
            ojc.SetValue(StringTable.ains(1114686122), this.txtNotas.EditValue.ToString());
            ojc.SetValue(StringTable.ains(1114698111), this.txtSesion.EditValue);
            ojc.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
            ojc.SetValue(StringTable.ains(1114916057), this.chkImpreso.Checked);

            if (!string.IsNullOrEmpty(AuthorizationReason))
            {
                ojc.SetValue(StringTable.ains(1114698643), AuthorizationReason);
            }

            ojc.AddWhere(
                StringTable.ains(1114679816),
                StringTable.ains(1114673589),
                this.strNdocnumero,
                String.Empty);
            ojc.EndCommand();
            // Queued for the stored number right after the header update, before the journal lines
            // are queued again; Eliminar opens its batch with the same call.
            this.objDiario.WriteHeader(this.strNdocnumero, ref ojc);

            ValueConverter.SetProgress(20);

            // Reads the stored lines of the old number so the grid can be compared with them.
            this.sectorAccesoDatos.SetSql(StringTable.ains(1114673202) + this.strPasarFisico + StringTable.ains(1114642255));
            this.sectorAccesoDatos.AddParameter(StringTable.ains(1114698231), this.strNdocnumero);

            dtbDatos = null;
            // If the query fails, the save ends before anything executes.
            if (this.sectorAccesoDatos.Query(this.strPasarFisico, ref dtbDatos, true) > 0) return;
            intFila = 0;

            if (dtbDatos != null)
            {
                foreach (System.Data.DataRow dr in dtbDatos.Rows)
                {
                    string strLineaAnterior = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
                    // A stored line whose key is no longer in the grid was removed by the user.
                    // Its movement is reversed and its row deleted.
                    if (ValueConverter.FindRowIndex(dtbDetalle, StringTable.ains(1114679833), strLineaAnterior) == -1)
                    {
                        ValueConverter.FindRow(dtbDatos, StringTable.ains(1114679833), strLineaAnterior);
                        decMontoTotal = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
                        decMontoAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);
                        strArticulo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
                        strAlmacen = ValueConverter.ToText(dr[StringTable.ains(1114682231)]);

                        // Negating both amounts cancels what this line posted before; stored 80
                        // collected with 5 adjusted queues -80 and -5.
                        this.objFacturacionCobranza.WriteEntryReport(
                            strArticulo,
                            strAlmacen,
                            decMontoAjuste * (-1),
                            decMontoTotal * (-1),
                            ref ojc);

                        ojc.Begin(RecordWriter3.BatchAction.Delete, strPasarFisico);
                        ojc.AddWhere(
                            StringTable.ains(1114679833),
                            StringTable.ains(1114673589),
                            strLineaAnterior,
                            String.Empty);
                        ojc.EndCommand();

                        intFila++;
                        ValueConverter.UpdateProgress((decimal)dtbDetalle.Rows.Count, intFila, 20, 20);
                    }
                }
            }

            // Counter shared by every journal call in this branch so the lines are numbered in one
            // sequence.
            int intContador = 0;

            // Grid lines are processed only when the stored-line query returned a table.
            if (dtbDatos != null)
            {
                intFila = 0;
                foreach (System.Data.DataRow dr in dtbDetalle.Rows)
                {
                    string strNroLinea = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                    // Lines carrying this state are updated in place. The report gets only the
                    // difference from the stored values, and the journal gets the full new
                    // amounts.
                    if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                    {
                        ojc.Begin(RecordWriter3.BatchAction.Update, strPasarFisico);
                        ojc.SetValue(StringTable.ains(1114679833), ValueConverter.ToText(dr[StringTable.ains(1114679833)]));
                        ojc.SetValue(StringTable.ains(1114679816), strNdocnumero);
                        ojc.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(dr[StringTable.ains(1115326810)]));
                        ojc.SetValue(StringTable.ains(1114682231), ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
                        ojc.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
                        ojc.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(dr[StringTable.ains(1115367316)]));
                        ojc.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(dr[StringTable.ains(1114914940)]));
                        ojc.SetValue(StringTable.ains(1114914924), ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]));
                        ojc.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]));
                        ojc.SetValue(StringTable.ains(1114914846), ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]));
                        ojc.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                        ojc.AddWhere(
                            StringTable.ains(1114679833),
                            StringTable.ains(1114673589),
                            strNroLinea,
                            String.Empty);
                        ojc.EndCommand();

                        // Takes the stored values of the same line key so the difference can be
                        // computed.
                        System.Data.DataRow drModif = ValueConverter.FindRow(dtbDatos, StringTable.ains(1114679833), strNroLinea);
                        decMontoTotal = ValueConverter.ToDecimal(drModif[StringTable.ains(1114914846)]);
                        decMontoAjuste = ValueConverter.ToDecimal(drModif[StringTable.ains(1114914924)]);
                        strArticulo = ValueConverter.ToText(drModif[StringTable.ains(1115326810)]);
                        strAlmacen = ValueConverter.ToText(drModif[StringTable.ains(1114682231)]);

                        // For example, 80 stored and 100 now gives +20, and an unchanged
                        // adjustment gives 0.
                        decMontoTotal = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]) - decMontoTotal;
                        decMontoAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]) - decMontoAjuste;

                        this.objFacturacionCobranza.WriteEntryReport(
                            strArticulo,
                            strAlmacen,
                            decMontoAjuste,
                            decMontoTotal,
                            ref ojc);

                        // The journal call below needs the full amounts, not the differences.
                        decMontoTotal = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
                        decMontoAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);

                        string strCuenta = ValueConverter.ToText(dr[StringTable.ains(1114654508)]);
                        String strComentario = StringTable.ains(1114918473) + strArticulo + StringTable.ains(1114670877) + this.txtNotas.Text;

                        this.objDiario.WriteAccrualLinesA(
                            strNdocnumero,
                            dtpFechaHora,
                            strCuenta,
                            decMontoAjuste,
                            decMontoTotal,
                            strComentario,
                            Convert.ToString(this.txtDocC.EditValue),
                            JournalWriter3.SettingKeyOne,
                            StringTable.ains(1114675082),
                            strCondicion,
                            ref ojc,
                            ref intContador);
                    }
                    else if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        // Lines in this state are inserted, with their key built from the new
                        // number, but only if they carry an amount to collect or adjust.
                        decMontoTotal = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
                        decMontoAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);
                        strArticulo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
                        strAlmacen = ValueConverter.ToText(dr[StringTable.ains(1114682231)]);

                        string strCodigo = strNdocnumero + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                        if (decMontoTotal > 0 || decMontoAjuste > 0)
                        {
                            ojc.Begin(RecordWriter3.BatchAction.Insert, strPasarFisico);
                            ojc.SetValue(StringTable.ains(1114679833), strCodigo);
                            ojc.SetValue(StringTable.ains(1114679816), strNdocnumero);
                            ojc.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(dr[StringTable.ains(1115326810)]));
                            ojc.SetValue(StringTable.ains(1114682231), ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
                            ojc.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
                            ojc.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(dr[StringTable.ains(1115367316)]));
                            ojc.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(dr[StringTable.ains(1114914940)]));
                            ojc.SetValue(StringTable.ains(1114914924), ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]));
                            ojc.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]));
                            ojc.SetValue(StringTable.ains(1114914846), ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]));
                            ojc.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                            ojc.EndCommand();

                            this.objFacturacionCobranza.WriteEntryReport(
                                strArticulo,
                                strAlmacen,
                                decMontoAjuste,
                                decMontoTotal,
                                ref ojc);

                            string strCuenta = ValueConverter.ToText(dr[StringTable.ains(1114654508)]);
                            String strComentario = StringTable.ains(1114918473) + strArticulo + StringTable.ains(1114670877) + this.txtNotas.Text;

                            this.objDiario.WriteAccrualLinesA(
                                strNdocnumero,
                                dtpFechaHora,
                                strCuenta,
                                decMontoAjuste,
                                decMontoTotal,
                                strComentario,
                                Convert.ToString(this.txtDocC.EditValue),
                                JournalWriter3.SettingKeyOne,
                                StringTable.ains(1114675082),
                                strCondicion,
                                ref ojc,
                                ref intContador);
                        }
                    }
                    else
                    {
                        // Lines in any other state keep their stored rows and report totals; only
                        // their journal lines are queued again.
                        decMontoTotal = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
                        decMontoAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);
                        strArticulo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
                        string strCuenta = ValueConverter.ToText(dr[StringTable.ains(1114654508)]);
                        String strComentario = StringTable.ains(1114918473) + strArticulo + StringTable.ains(1114670877) + this.txtNotas.Text;

                        this.objDiario.WriteAccrualLinesA(
                            strNdocnumero,
                            dtpFechaHora,
                            strCuenta,
                            decMontoAjuste,
                            decMontoTotal,
                            strComentario,
                            Convert.ToString(this.txtDocC.EditValue),
                            JournalWriter3.SettingKeyOne,
                            StringTable.ains(1114675082),
                            strCondicion,
                            ref ojc,
                            ref intContador);
                    }
                    intFila++;
                    ValueConverter.UpdateProgress((decimal)dtbDetalle.Rows.Count, intFila, 20, 80);
                }
            }

            // Header journal lines are queued again with the current totals.
            this.objDiario.WriteAccrualLinesB(
               strNdocnumero,
               dtpFechaHora,
               this.lueEntidad.EditValue.ToString(),
               this.strCotizacion,
               Convert.ToDecimal(this.txtMontoTotal.EditValue),
               Convert.ToDecimal(this.txtMontoAplicado.EditValue),
               this.txtNotas.Text,
               Convert.ToString(this.txtDocC.EditValue),
               JournalWriter3.SettingKeyOne,
               StringTable.ains(1114675082),
               strCondicion,
               ref ojc,
               ref intContador);

            // For this condition on a printed document, RegistrarDiarioImpreso adds its journal
            // lines under the new number from the stored data of the old one.
            if (strCondicion.Equals(StringTable.ains(1114679437)) && chkImpreso.Checked)
            {
                RegistrarDiarioImpreso(strNdocnumero, this.strNdocnumero, this.txtNotas.Text, ref ojc);
            }

            dtbDatos = null;

            // Renumbering is recorded in the same batch, as in the insert branch.
            if (!this.strNdocnumero.Equals(strNdocnumero))
            {
                this.objNumerador.BuildUpdateCommand(this.strNdocnumero, strNdocnumero, ref ojc);
            }

            if (this.condpago.Equals(true))
            {
                // Payment entries under the old number are removed first, and new ones are posted
                // only for the checked condition with a non-zero total.
                this.objPrecios.RemovePaymentEntries(this.strNdocnumero, strCodigoCaja, ref ojc);
                if (this.cmbCondPago.Text.Equals(StringTable.ains(1115077510)) && Convert.ToDecimal(this.txtMontoTotal.EditValue) != 0)
                {
                    this.objPrecios.PostPaymentEntry(
                        strNdocnumero,
                        this.lueEntidad.EditValue.ToString(),
                        dtpFechaHora,
                        this.strCodigoCaja,
                        Convert.ToDecimal(this.txtMontoTotal.EditValue),
                        this.lueCliente.EditValue.ToString(),
                        this.txtDocC.EditValue.ToString(),
                        StringTable.ains(1115478975),
                        ref ojc);
                }
            }
            intIdentity = ojc.Execute(out strError);
            ojc = null;

            if (intIdentity == 0)
            {
                this.condpago = false;
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.CustomerCollection, strAlmacen, StringTable.ains(1115478089), String.Empty, strNdocnumero, NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, AuthorizationReason);
                this.strNdocnumero = strNdocnumero;
                CargarCobranza(strNdocnumero);
                strMensaje = string.Format(StringTable.ains(1114697822), strNdocnumero);
                String strAviso;
                strAviso = objDatosApp.BuildYearWarning(dtpFechaHora);
                if (strAviso != String.Empty)
                {
                    strMensaje += strAviso;
                }
                MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.modoFormulario = ValueConverter.EditMode.Consultar;
                ConfigurarModo();
                RefrescarListados();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
                return;
            }

            // A failure leaves the mode Modificar so the user can retry.
            strMensaje = string.Format(StringTable.ains(1115366870), strNdocnumero);
            ErrorReporter.Show(strMensaje, strError);
        }
        #endregion
    }

    /// <summary>
    /// Queues journal lines for strNroDoc from the stored rows of strNroAnterior. Each row whose
    /// type matches the fixed key gets item lines with a zero adjustment. One header call follows,
    /// using the entity, total, reference and date of the last row read, and only when that last
    /// row has the matching type. A failed query adds nothing.
    /// </summary>
    private void RegistrarDiarioImpreso(string strNroDoc, string strNroAnterior, string strNotas, ref RecordWriter3 objRegistro)
    {
        this.sectorAccesoDatos.SetSql(StringTable.ains(1115478134));
        this.sectorAccesoDatos.AddParameter(StringTable.ains(1114735336), strNroAnterior);
        DateTime dtpFecha;
        string strReferencia, strTipo, strEntidad;
        System.Data.DataTable dtbDatos = null;
        if (this.sectorAccesoDatos.Query(strPasarFisico, ref dtbDatos, true) > 0)
        {
            return;
        }

        decimal decTotal;
        string strDocumento, strCuenta, strCondicionDoc;
        decimal decMonto;
        string strComentario;
        int intContador = 0;
        dtpFecha = this.dtpClave.DateTime;
        decTotal = 0;
        strReferencia = string.Empty;
        strTipo = string.Empty;
        strEntidad = string.Empty;

        foreach (System.Data.DataRow dr in dtbDatos.Rows)
        {
            strDocumento = ValueConverter.ToText(dr[StringTable.ains(1114915258)]);
            strCuenta = ValueConverter.ToText(dr[StringTable.ains(1114654508)]);
            strCondicionDoc = ValueConverter.ToText(dr[StringTable.ains(1114915965)]);
            decMonto = ValueConverter.ToDecimal(dr[StringTable.ains(1114955630)]);
            strEntidad = ValueConverter.ToText(dr[StringTable.ains(1114915942)]);
            strTipo = ValueConverter.ToText(dr[StringTable.ains(1115366309)]);
            decTotal = ValueConverter.ToDecimal(dr[StringTable.ains(1114915844)]);
            strReferencia = ValueConverter.ToText(dr[StringTable.ains(1114749296)]);
            // Falls back to the picker's date when the row's date is null.
            dtpFecha = ValueConverter.ToDateTime(dr[StringTable.ains(1115365459)], this.dtpClave.DateTime);
            strComentario = StringTable.ains(1114918473) + strDocumento + StringTable.ains(1114670877) + strNotas;

            if (strTipo.Equals(StringTable.ains(1114913686)))
            {
                this.objDiario.WriteAccrualLinesA(strNroDoc, dtpFecha, strCuenta, 0m, decMonto, strComentario, strReferencia, JournalWriter3.SettingKeyOne, StringTable.ains(1114675082), strCondicionDoc, ref objRegistro, ref intContador);
            }
        }

        // The header lines depend on the type of the last row only; an empty result leaves strTipo
        // empty and queues nothing.
        if (strTipo.Equals(StringTable.ains(1114913686)))
        {
            this.objDiario.WriteAccrualLinesB(strNroDoc, dtpFecha, strEntidad, string.Empty, decTotal, 0m, strNotas, strReferencia, JournalWriter3.SettingKeyOne, StringTable.ains(1114675082), string.Empty, ref objRegistro, ref intContador);
        }
    }

    /// <summary>
    /// Loads the header of strNdocnumero into the controls and then its lines. If no header is
    /// found, the form and mode stay as they were.
    /// </summary>
    private void CargarCobranza(string strNdocnumero)
    {
        System.Data.DataTable dtpCompra;

        this.sectorAccesoDatos.SetSql(StringTable.ains(1115478505));
        this.sectorAccesoDatos.AddParameter(StringTable.ains(1114698231), strNdocnumero);
        dtpCompra = null;
        if (this.sectorAccesoDatos.Query(strPasarFisico, ref dtpCompra, true) > 0) return;

        if (dtpCompra != null && dtpCompra.Rows.Count > 0)
        {
            this.txtNDocNumero.EditValue = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114679816)]);
            this.txtDocC.EditValue = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114698511)]);
            this.dtpClave.EditValue = ValueConverter.FromDbNull(dtpCompra.Rows[0][StringTable.ains(1114686090)]);
            this.lueCliente.EditValue = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114698741)]);
            this.txtMontoTotal.EditValue = ValueConverter.ToDecimal(dtpCompra.Rows[0][StringTable.ains(1115366776)]);
            // Snapshot of the saved total used by the credit check and the printed-total guard.
            decMontoAnterior = ValueConverter.ToDecimal(dtpCompra.Rows[0][StringTable.ains(1115366776)]);

            this.cmbCondPago.EditValue = UiHelper.MapOptionLabel(ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1115366681)]));
            this.txtReferencia.EditValue = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114752562)]);
            this.txtNotas.EditValue = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114686122)]);
            this.chkImpreso.Checked = ValueConverter.ToBool(dtpCompra.Rows[0][StringTable.ains(1114916057)]);
            this.lueEntidad.EditValue = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114915942)]);
            // The saved currency and rate follow the entity, whose change event sets the current ones.
            this.txtMoneda.EditValue = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114681173)]);
            this.txtCambio.EditValue = ValueConverter.ToDecimal(dtpCompra.Rows[0][StringTable.ains(1114698528)]);
            this.strCotizacion = ValueConverter.ToText(dtpCompra.Rows[0][StringTable.ains(1114915862)]);

            // From now on this is the number Guardar treats as the stored key.
            this.strNdocnumero = strNdocnumero;
            CargarListaDetalle(strNdocnumero, false);
            // The mode changes only after all fields and lines are loaded. The change handlers
            // fired while loading call PasarAModificar, which acts only in Consultar, so they
            // leave the mode alone.
            this.modoFormulario = ValueConverter.EditMode.Consultar;
            ConfigurarModo();
        }
    }

    /// <summary>
    /// Rebuilds dtDetalle from the stored lines of strCodigo and binds it. blnCotizacion true marks
    /// every line with the edited state and clears the amounts to collect, so a save treats them as
    /// changes. Otherwise lines get the loaded state, and the stored amount is copied into gcCobrar
    /// and gcCobroOriginal.
    /// </summary>
    private void CargarListaDetalle(String strCodigo, bool blnCotizacion)
    {
        System.Data.DataTable dtbArticuloDetalle;
        String str = String.Empty;

        str = StringTable.ains(1115478447);
        str += StringTable.ains(1115481663);
        str += StringTable.ains(1115481733);
        str += StringTable.ains(1115481973);
        this.sectorAccesoDatos.SetSql(str);
        this.sectorAccesoDatos.AddParameter(StringTable.ains(1114698231), strCodigo);
        dtbArticuloDetalle = null;
        // On a query failure the old table and grid stay untouched.
        if (this.sectorAccesoDatos.Query(strPasarFisico, ref dtbArticuloDetalle, true) > 0) return;

        CrearTablaDetalle();

        if (dtbArticuloDetalle != null)
        {
            for (int intCnt = 0; intCnt < dtbArticuloDetalle.Rows.Count; intCnt++)
            {
                System.Data.DataRow dr = dtDetalle.NewRow();
                dr[StringTable.ains(1114679833)] = ValueConverter.ToText(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114679833)]);
                if (blnCotizacion.Equals(true))
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                else
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1115326810)] = ValueConverter.ToText(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1115326810)]);
                dr[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114686090)]);
                dr[StringTable.ains(1115367395)] = ValueConverter.FromDbNull(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1115367395)]);
                dr[StringTable.ains(1114682231)] = ValueConverter.ToText(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114682231)]);
                dr[StringTable.ains(1114681173)] = ValueConverter.ToText(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114681173)]);
                dr[StringTable.ains(1114654508)] = ValueConverter.ToText(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114654508)]);
                dr[StringTable.ains(1115367316)] = ValueConverter.ToDecimal(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1115367316)]);
                dr[StringTable.ains(1114914940)] = ValueConverter.ToDecimal(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114914940)]);
                dr[StringTable.ains(1114914924)] = ValueConverter.ToDecimal(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114914924)]);
                dr[StringTable.ains(1115367298)] = ValueConverter.ToDecimal(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1115367298)]);

                if (blnCotizacion.Equals(true))
                {
                    dr[StringTable.ains(1114914846)] = 0;
                    dr[StringTable.ains(1115326847)] = 0;
                }
                else
                {
                    dr[StringTable.ains(1114914846)] = ValueConverter.ToDecimal(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114914846)]);
                    dr[StringTable.ains(1115326847)] = ValueConverter.ToDecimal(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114914846)]);
                }

                // The stored adjustment is kept in gcAjusteOriginal next to the editable gcAjuste.
                dr[StringTable.ains(1115326795)] = ValueConverter.ToDecimal(dtbArticuloDetalle.Rows[intCnt][StringTable.ains(1114914924)]);

                dtDetalle.Rows.Add(dr);
            }
        }

        dgvProductos.DataSource = dtDetalle;
        this.CalcularTotales();
        // Cleared after the totals so loading saved lines does not count as a payment change.
        this.condpago = false;

        dtbArticuloDetalle = null;
    }

    /// <summary>
    /// Replaces the grid with the client's open items, one line each. The balance is the item
    /// amount less adjustments and amounts already collected, and it starts as both gcMonto and
    /// gcSaldo with nothing to collect or adjust.
    /// </summary>
    private void CargarPendientes(string strCliente)
    {
        System.Data.DataRow dr;
        int intCont;
        System.Data.DataTable dtbAuxiliar;
        string strConsulta = String.Empty;

        intNroItem = 0;
        // Needs dtDetalle to exist; clearing in place keeps the same table object the grid will
        // rebind to.
        dtDetalle.Rows.Clear();
        dgvProductos.DataSource = null;

        // The query text joins a code from DocumentTypes with a fixed suffix between two fixed
        // fragments; only the client goes in as a parameter.
        string codigoPa = DocumentTypes.GetCode(StringTable.ains(1114677674)) + StringTable.ains(1114951705);

        strConsulta = strConsulta + StringTable.ains(1115481988) + codigoPa + StringTable.ains(1114916485);

        this.sectorAccesoDatos.SetSql(strConsulta);
        this.sectorAccesoDatos.AddParameter(StringTable.ains(1114637786), strCliente);

        dtbAuxiliar = null;
        // On failure the grid stays empty because its DataSource was set to null above.
        if (this.sectorAccesoDatos.Query(StringTable.ains(1114912994), ref dtbAuxiliar, true) > 0) return;

        if (dtbAuxiliar != null)
        {
            for (intCont = 0; intCont < dtbAuxiliar.Rows.Count; intCont++)
            {
                intNroItem += 1;
                string strCodigoArt = ValueConverter.ToText(dtbAuxiliar.Rows[intCont][StringTable.ains(1114679816)]);
                // Line id: a fixed text, the office code in txtDocC, the item's document code, the
                // fixed text again and the counter, so the third item gets counter 3.
                string strNroLinea = StringTable.ains(1114678098) + this.txtDocC.Text + strCodigoArt + StringTable.ains(1114678098) + intNroItem.ToString();

                decimal decImporte = ValueConverter.ToDecimal(dtbAuxiliar.Rows[intCont][StringTable.ains(1114914940)]);
                decimal decAjuste = ValueConverter.ToDecimal(dtbAuxiliar.Rows[intCont][StringTable.ains(1114914924)]);
                decimal decCobrado = ValueConverter.ToDecimal(dtbAuxiliar.Rows[intCont][StringTable.ains(1114914846)]);
                decimal porcentaje = ValueConverter.ToDecimal(dtbAuxiliar.Rows[intCont][StringTable.ains(1115367316)]);

                // For example, an amount of 500 with 20 adjusted and 180 collected leaves 300.
                decimal decSaldo = decImporte - decAjuste - decCobrado;

                dr = dtDetalle.NewRow();
                dr[StringTable.ains(1114679833)] = strNroLinea;
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1115326810)] = strCodigoArt;
                dr[StringTable.ains(1114682231)] = ValueConverter.ToText(dtbAuxiliar.Rows[intCont][StringTable.ains(1114682231)]);
                dr[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(dtbAuxiliar.Rows[intCont][StringTable.ains(1114686090)]);
                dr[StringTable.ains(1115367395)] = ValueConverter.FromDbNull(dtbAuxiliar.Rows[intCont][StringTable.ains(1115367395)]);
                dr[StringTable.ains(1114681173)] = ValueConverter.ToText(dtbAuxiliar.Rows[intCont][StringTable.ains(1114681173)]);
                dr[StringTable.ains(1114654508)] = ValueConverter.ToText(dtbAuxiliar.Rows[intCont][StringTable.ains(1114654508)]);
                dr[StringTable.ains(1115367316)] = porcentaje;
                // The remaining balance becomes the line's amount as well, so later edits are
                // measured against what is still owed.
                dr[StringTable.ains(1114914940)] = decSaldo;
                dr[StringTable.ains(1114914924)] = 0;
                dr[StringTable.ains(1115367298)] = decSaldo;
                dr[StringTable.ains(1114914846)] = 0;
                dr[StringTable.ains(1115326847)] = 0;
                dr[StringTable.ains(1115326795)] = 0;

                dtDetalle.Rows.Add(dr);
            }
            dgvProductos.DataSource = dtDetalle;
            CalcularTotales();
        }
    }

    /// <summary>
    /// Spreads decMonto over the lines in grid order, each taking up to its gcMonto less gcAjuste.
    /// For balances 100, 50 and 30 with 120 to spread, the lines get 100, 20 and 0, and the
    /// remainder ends at -60. All lines are given the loaded state before the totals are
    /// recomputed.
    /// </summary>
    private void DistribuirMonto(string strCliente, decimal decMonto)
    {
        System.Data.DataTable dtbDetalle = (System.Data.DataTable)dgvProductos.DataSource;
        decimal decRestante = decMonto;

        if (dtbDetalle != null)
        {
            for (int intCnt = 0; intCnt < dtbDetalle.Rows.Count; intCnt++)
            {
                intNroItem++;
                decimal decImporte = ValueConverter.ToDecimal(dtbDetalle.Rows[intCnt][StringTable.ains(1114914940)]);
                decimal decAjuste = ValueConverter.ToDecimal(dtbDetalle.Rows[intCnt][StringTable.ains(1114914924)]);
                decimal decSaldo = decImporte - decAjuste;

                System.Data.DataRow dr = dtbDetalle.Rows[intCnt];
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                if (decSaldo > decRestante)
                {
                    if (decRestante <= 0)
                        dr[StringTable.ains(1114914846)] = 0;
                    else
                        dr[StringTable.ains(1114914846)] = decRestante;
                }
                else
                    dr[StringTable.ains(1114914846)] = decSaldo;

                // The remainder can go negative; the check above then writes 0 to each later line.
                decRestante = decRestante - decSaldo;
            }
            CalcularTotales();
        }
    }

    /// <summary>
    /// Sets every line's amount to collect to its gcMonto less gcAjuste, so 300 with 25 adjusted
    /// collects 275, then recomputes totals.
    /// </summary>
    private void CobrarTodo(string strCliente)
    {
        System.Data.DataTable dtbDetalle = (System.Data.DataTable)dgvProductos.DataSource;

        if (dtbDetalle != null)
        {
            for (int intCnt = 0; intCnt < dtbDetalle.Rows.Count; intCnt++)
            {
                decimal decImporte = ValueConverter.ToDecimal(dtbDetalle.Rows[intCnt][StringTable.ains(1114914940)]);
                decimal decAjuste = ValueConverter.ToDecimal(dtbDetalle.Rows[intCnt][StringTable.ains(1114914924)]);
                decimal decSaldo = decImporte - decAjuste;

                System.Data.DataRow dr = dtbDetalle.Rows[intCnt];
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1114914846)] = decSaldo;
            }
            CalcularTotales();
        }
    }

    /// <summary>
    /// The rate box is enabled only for a currency that is set and differs from AppSettings.LocalCurrency.
    /// </summary>
    private void HabilitarCambio()
    {
        if (this.txtMoneda.Text.Equals(AppSettings.LocalCurrency))
        {
            this.txtCambio.Enabled = false;
            return;
        }
        if (this.txtMoneda.Text.Equals(string.Empty))
        {
            this.txtCambio.Enabled = false;
            return;
        }
        this.txtCambio.Enabled = true;
    }

    /// <summary>
    /// Discards a new document or deletes a saved one. A new document only hands its number to
    /// objNumerador.WriteValue when it is not the fixed text, then moves to Cancelar. A saved one
    /// queues journal and payment removal, reverses line movements and deletes lines and header in
    /// one batch. blnConfirmar false skips the question, as FormClosing does.
    /// </summary>
    private void Eliminar(bool blnConfirmar)
    {
        // Only a saved document needs the delete permission.
        if (this.modoFormulario == ValueConverter.EditMode.Modificar || this.modoFormulario == ValueConverter.EditMode.Consultar)
        {
            if (!this.objPermisos.CheckPermission(StringTable.ains(1115478831), PermissionChecker.AccessLevel.Delete, true, out AuthorizationReason))
            {
                return;
            }
        }

        RecordWriter3 objRegistro;
        string strNroDoc;
        string strMensaje = string.Empty;
        strNroDoc = this.strNdocnumero;
        string strNumeroActual = this.txtNDocNumero.Text.Trim();

        if (blnConfirmar)
        {
            if (this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
                strMensaje = string.Format(StringTable.ains(1115369465), strNumeroActual);
            else if (this.modoFormulario == ValueConverter.EditMode.Modificar || this.modoFormulario == ValueConverter.EditMode.Consultar)
                strMensaje = string.Format(StringTable.ains(1114827241), strNumeroActual);

            if (MessageBox.Show(strMensaje, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        ValueConverter.SetProgress(0);
        if (this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
        {
            ValueConverter.SetProgress(50);
            // The fixed provisional text is never handed back; a real number taken earlier is.
            if (this.txtNDocNumero.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                this.objNumerador.WriteValue(strNumeroActual);
            }
            this.modoFormulario = ValueConverter.EditMode.Cancelar;
            ConfigurarModo();
            ValueConverter.SetProgress(100);
            return;
        }

        if (this.modoFormulario == ValueConverter.EditMode.Modificar || this.modoFormulario == ValueConverter.EditMode.Consultar)
        {
            string strError = string.Empty;
            objRegistro = new RecordWriter3();
            // Journal and payment removal go first, then line reversals, so everything commits or
            // fails together with the row deletes.
            this.objDiario.WriteHeader(strNroDoc, ref objRegistro);
            this.objPrecios.RemovePaymentEntries(strNroDoc, strCodigoCaja, ref objRegistro);
            RevertirSaldos(strNroDoc, ref objRegistro);
            // RevertirSaldos sets the writer to null when its query fails, and the delete stops
            // here with nothing executed.
            if (objRegistro == null)
            {
                strMensaje = string.Format(StringTable.ains(1115244322), strNroDoc);
                ErrorReporter.Show(strMensaje, strError);
                return;
            }
            ValueConverter.SetProgress(30);

            // Lines are deleted by document number before the header.
            objRegistro.Begin(RecordWriter3.BatchAction.Delete, strPasarFisico);
            objRegistro.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), strNroDoc, string.Empty);
            objRegistro.EndCommand();
            ValueConverter.SetProgress(60);

            objRegistro.Begin(RecordWriter3.BatchAction.Delete, strTipoMovCobranzaDoc);
            objRegistro.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), strNroDoc, string.Empty);
            objRegistro.EndCommand();
            ValueConverter.SetProgress(100);

            int intResultado = objRegistro.Execute(out strError);
            objRegistro = null;

            if (intResultado == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.CustomerCollection, string.Empty, StringTable.ains(1115481234), string.Empty, strNroDoc, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, AuthorizationReason);
                RefrescarListados();
                // After a committed delete the number goes back to objNumerador unless it is the
                // fixed text.
                if (this.txtNDocNumero.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    this.objNumerador.WriteValue(strNumeroActual);
                }
                this.modoFormulario = ValueConverter.EditMode.Cancelar;
                ConfigurarModo();
                return;
            }

            strMensaje = string.Format(StringTable.ains(1115244322), strNroDoc);
            ErrorReporter.Show(strMensaje, strError);
        }
    }

    /// <summary>
    /// Clicking the assign link on a line sets its amount to collect to its full balance, e.g. 275
    /// when gcSaldo is 275. It marks the line as edited unless it already carries the state a save
    /// treats as an insert.
    /// </summary>
    private void repAsignar_Click(object sender, EventArgs e)
    {
        int intFila = -1;
        decimal decSaldo = 0;
        try
        {
            intFila = this.gvProductos.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        decSaldo = Convert.ToDecimal(this.gvProductos.GetRowCellValue(intFila, StringTable.ains(1115367298)));
        string strEstado = this.gvProductos.GetRowCellValue(intFila, StringTable.ains(1114638846)).ToString();
        this.gvProductos.SetRowCellValue(intFila, StringTable.ains(1114914846), decSaldo);
        if (!strEstado.Equals(StringTable.ains(1114642196)))
            this.gvProductos.SetRowCellValue(intFila, StringTable.ains(1114638846), StringTable.ains(1114642200));
    }

    /// <summary>
    /// Queues a negated balance movement for each stored line of strNroDoc. Collected 80 with
    /// adjustment 5 posts -5 and -80. An empty query queues nothing; a failed one clears
    /// objRegistro so the delete stops.
    /// </summary>
    private void RevertirSaldos(string strNroDoc, ref RecordWriter3 objRegistro)
    {
        System.Data.DataTable dtbDatos;
        string strConsulta = string.Empty;
        string strArticulo, strAlmacen;
        decimal decCobrar, decAjuste;

        strConsulta = StringTable.ains(1114673202) + strPasarFisico + StringTable.ains(1114642255);
        this.sectorAccesoDatos.SetSql(strConsulta);
        this.sectorAccesoDatos.AddParameter(StringTable.ains(1114698231), strNroDoc);

        dtbDatos = null;
        if (this.sectorAccesoDatos.Query(strPasarFisico, ref dtbDatos, true) > 0)
        {
            objRegistro = null;
            return;
        }
        if (dtbDatos == null)
        {
            return;
        }

        foreach (System.Data.DataRow dr in dtbDatos.Rows)
        {
            decCobrar = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
            decAjuste = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);
            strArticulo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
            strAlmacen = ValueConverter.ToText(dr[StringTable.ains(1114682231)]);
            this.objFacturacionCobranza.WriteEntryReport(strArticulo, strAlmacen, decAjuste * (-1), decCobrar * (-1), ref objRegistro);
        }
    }

    /// <summary>
    /// Applies the rules of the chosen payment condition. The first code disables and clears the
    /// reference, forces the printed box on and clears the entity. The second enables the reference
    /// and clears the printed box, which stays editable only in Modificar, and clears the entity.
    /// Every other condition behaves like the first but restores the default entity.
    /// </summary>
    private void AplicarCondicion()
    {
        string strCondicion = UiHelper.MapOptionCode(this.cmbCondPago.Text);
        if (strCondicion.Equals(StringTable.ains(1114915949)))
        {
            this.txtReferencia.Enabled = false;
            this.txtReferencia.EditValue = string.Empty;
            this.chkImpreso.Checked = true;
            this.chkImpreso.Properties.ReadOnly = true;
            this.lueEntidad.EditValue = string.Empty;
            return;
        }

        if (strCondicion.Equals(StringTable.ains(1115389989)))
        {
            this.txtReferencia.Enabled = true;
            this.chkImpreso.Checked = false;
            this.chkImpreso.Properties.ReadOnly = true;
            if (this.modoFormulario == ValueConverter.EditMode.Modificar)
            {
                this.chkImpreso.Properties.ReadOnly = false;
            }
            this.lueEntidad.EditValue = string.Empty;
            return;
        }

        this.txtReferencia.Enabled = false;
        this.txtReferencia.EditValue = string.Empty;
        this.chkImpreso.Checked = true;
        this.chkImpreso.Properties.ReadOnly = true;
        this.lueEntidad.EditValue = this.strEntidadDefecto;
    }

    /// <summary>
    /// Progress is hidden before the save and activity is recorded after it, whatever the save's
    /// outcome.
    /// </summary>
    private void btnGuardar_Click(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        Guardar();
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Needs create permission, and refuses while a new or modified document is still open.
    /// Otherwise it starts a new document. The mode is set before LimpiarFormulario because the
    /// date editor's look depends on it.
    /// </summary>
    private void btnNuevo_Click(object sender, System.EventArgs e)
    {
        if (!this.objPermisos.CheckPermission(StringTable.ains(1115478831), PermissionChecker.AccessLevel.Create, true, out AuthorizationReason))
        {
            return;
        }

        if (this.modoFormulario == ValueConverter.EditMode.Modificar || this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), this.txtNDocNumero.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        this.modoFormulario = ValueConverter.EditMode.NuevoRegistro;
        this.LimpiarFormulario();
        this.ConfigurarModo();
        this.NumeroProvisorio();
    }

    private void btnEliminar_Click(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        Eliminar(true);
        ValueConverter.SetActivity();
    }

    private void btnCerrar_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Removes the selected line after confirmation. If nothing is selected the lookups fail, the
    /// detail text stays empty and nothing happens. In Modificar a removed stored line is missing
    /// at save time, so Guardar deletes it and reverses its movement.
    /// </summary>
    private void btnDel_Click(object sender, EventArgs e)
    {
        int intFilaSel = -1;
        string detalle = string.Empty;
        try
        {
            intFilaSel = this.gvProductos.GetSelectedRows()[0];
            this.gvProductos.GetRowCellValue(intFilaSel, StringTable.ains(1114679833)).ToString();
            detalle = this.gvProductos.GetRowCellValue(intFilaSel, StringTable.ains(1115326810)).ToString();
        }
        catch (Exception)
        {
        }

        if (detalle.Equals(string.Empty))
            return;
        if (MessageBox.Show(string.Format(StringTable.ains(1115369376), detalle), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.gvProductos.DeleteRow(intFilaSel);
            // Selects the row above the removed one, or the first row when the top row went.
            if (intFilaSel > 0)
                this.gvProductos.SelectRow(intFilaSel - 1);
            else
                this.gvProductos.SelectRow(intFilaSel);
            CalcularTotales();
        }
    }

    /// <summary>
    /// Editing the amount to collect marks the line edited. Editing the adjustment sets the balance
    /// to gcMonto minus its absolute value and resets the amount to collect; for example 300 with
    /// an adjustment of 25 leaves 275 and collect 0. In both cases a line already in the insert
    /// state keeps it.
    /// </summary>
    private void gvProductos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        object cellValue = e.Value;
        decimal value = 0;
        decimal value1 = 0;
        string strCanal = string.Empty;

        try
        {
            strCanal = this.gvProductos.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
            this.gvProductos.GetRowCellValue(e.RowHandle, StringTable.ains(1114681173)).ToString();
        }
        catch (Exception)
        {
        }

        if (e.Column.FieldName.Equals(StringTable.ains(1114914846)))
        {
            if (!strCanal.Equals(StringTable.ains(1114642196)))
                this.gvProductos.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114914924)))
        {
            decimal decMontoMoneda = Convert.ToDecimal(this.gvProductos.GetRowCellValue(e.RowHandle, StringTable.ains(1114914940)));
            value = Math.Abs(Convert.ToDecimal(cellValue));
            value1 = decMontoMoneda - value;
            this.gvProductos.SetRowCellValue(e.RowHandle, StringTable.ains(1115367298), value1);
            this.gvProductos.SetRowCellValue(e.RowHandle, StringTable.ains(1114914846), 0m);
            if (!strCanal.Equals(StringTable.ains(1114642196)))
                this.gvProductos.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
        }
        // Each cell edit recomputes totals and flags a payment change for the save.
        CalcularTotales();
        this.condpago = true;
        modificar = true;
    }

    private void gvProductos_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal dblMontoHab = Convert.ToDecimal(this.gvProductos.GetRowCellValue(e.RowHandle, StringTable.ains(1114914846)));
        decimal dblMontoUtilizar = Convert.ToDecimal(this.gvProductos.GetRowCellValue(e.RowHandle, StringTable.ains(1114914924)));
        dblMontoHab = Math.Abs(dblMontoHab);
        dblMontoUtilizar = Math.Abs(dblMontoUtilizar);
    }

    /// <summary>
    /// Clamps typed amounts against the line's balance before they reach the cell. An amount to
    /// collect above gcSaldo is cut to the balance, so 300 typed against 275 becomes 275. An
    /// adjustment above the balance is set to 0, and either case shows a message.
    /// </summary>
    private void gvProductos_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string strCol = string.Empty;
        int intFila = -1;
        try
        {
            strCol = this.gvProductos.FocusedColumn.FieldName;
            intFila = this.gvProductos.GetSelectedRows()[0];
        }
        catch (System.Exception)
        {
        }

        if (strCol.Equals(StringTable.ains(1114914846)))
        {
            decimal decHabilitar = Convert.ToDecimal(e.Value);
            decimal decMonto = Convert.ToDecimal(this.gvProductos.GetRowCellValue(intFila, StringTable.ains(1115367298)));

            if (decHabilitar > decMonto)
            {
                MessageBox.Show
                    (
                      StringTable.ains(1115368564) +
                      StringTable.ains(1115368509) + decMonto.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) +
                      StringTable.ains(1115368483) + decHabilitar.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) +
                      StringTable.ains(1115368651),

                      AppInfo.Title,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Information
                    );
                e.Value = decMonto;
            }
        }

        if (strCol.Equals(StringTable.ains(1114914924)))
        {
            decimal decUtilizar = Convert.ToDecimal(e.Value);
            decimal decMonto = Convert.ToDecimal(this.gvProductos.GetRowCellValue(intFila, StringTable.ains(1115367298)));

            if (decUtilizar > decMonto)
            {
                MessageBox.Show
                    (
                      StringTable.ains(1115368584) +
                      StringTable.ains(1115368509) + decMonto.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) +
                      StringTable.ains(1115368483) + decUtilizar.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) +
                      StringTable.ains(1115368788),

                      AppInfo.Title,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Information
                    );
                e.Value = 0;
            }
        }
    }

    private void timer1_Tick(object sender, System.EventArgs e)
    {
        // Ticks every 1000 ms as set in InitializeComponent, keeping the clock field current.
        txtHora.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// While a new or modified document is open, the user can save, cancel or discard. Yes saves
    /// and keeps the form open even after a successful save, so closing takes a second attempt. No
    /// discards a new document without asking again, and Cancel keeps the form open.
    /// </summary>
    private void TransactionEntryForm2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (this.modoFormulario == ValueConverter.EditMode.Modificar || this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
        {
            DialogResult sh = MessageBox.Show(string.Format(StringTable.ains(1114701815), this.txtNDocNumero.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (sh == System.Windows.Forms.DialogResult.Yes)
            {
                Guardar();
                e.Cancel = true;
                return;
            }
            else if (sh == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                if (sh == System.Windows.Forms.DialogResult.No && this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
                {
                    Eliminar(false);
                }
            }
        }

        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void btnImprimir_Click(object sender, System.EventArgs e)
    {
        // Prints the document under its stored number, so unsaved changes are not included.
        ReportDialog objObservacion = new ReportDialog(this.strNdocnumero, this.strCodigoCaja);
        objObservacion.SetFileName(StringTable.ains(1115471898));
        objObservacion.ShowDialog();
    }

    private void txtNDocNumero_EditValueChanged(object sender, System.EventArgs e)
    {
        PasarAModificar();
        // A number change also flags a payment change, since payment entries are posted under the
        // number.
        this.condpago = true;
    }

    private void dtpClave_EditValueChanged(object sender, EventArgs e)
    {
        PasarAModificar();
    }

    private void lueCliente_EditValueChanged(object sender, EventArgs e)
    {
        PasarAModificar();
        // Before Shown, client changes come from clearing and loading, so no open-item query runs.
        if (formMostrado)
        {
            CargarPendientes(this.lueCliente.EditValue.ToString());
        }
    }

    private void txtCambio_EditValueChanged(object sender, EventArgs e)
    {
        // Negative rates are turned positive before totals are recomputed.
        this.txtCambio.EditValue = Math.Abs(Convert.ToDecimal(this.txtCambio.EditValue));
        CalcularTotales();
        PasarAModificar();
    }

    private void txtNotas_EditValueChanged(object sender, EventArgs e)
    {
        PasarAModificar();
    }

    /// <summary>
    /// KeyPreview is true, so the form sees these keys before the focused control. Return sends the
    /// key text to the focused control, and the function keys run New, Save and Delete only while
    /// their buttons are enabled.
    /// </summary>
    private void TransactionEntryForm2_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }

        switch (e.KeyCode)
        {
            case Keys.F9:
                if (this.btnNuevo.Enabled)
                    btnNuevo_Click(null, null);
                break;
            case Keys.F11:
                e.Handled = true;
                // Focus moves to txtNotas before the save, so the save starts with no grid cell or
                // header editor focused.
                this.txtNotas.Focus();
                if (this.btnGuardar.Enabled)
                    btnGuardar_Click(null, null);
                break;
            case Keys.F12:
                e.Handled = true;
                if (this.btnEliminar.Enabled)
                    btnEliminar_Click(null, null);
                break;
            case Keys.P:
                if (e.Control && this.btnImprimir.Enabled)
                    btnImprimir_Click(null, null);
                break;
            case Keys.End:
                if (e.Control)
                    btnCerrar_Click(null, null);
                else if (this.txtNotas.Enabled)
                    this.txtNotas.Focus();
                break;
            case Keys.PageDown:
                if (!this.dgvProductos.Focused)
                    this.dgvProductos.Focus();
                else
                    this.txtNotas.Focus();
                break;
            case Keys.PageUp:
                this.txtNDocNumero.Focus();
                break;
        }
    }

    private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
    {
        // Delete in the grid removes the selected line; every other key goes to the form's
        // handler.
        if (e.KeyCode == Keys.Delete)
        {
            btnDel_Click(null, null);
            return;
        }
        TransactionEntryForm2_KeyDown(sender, e);
    }

    private void btnBuscarCliente_Click(object sender, System.EventArgs e)
    {
        // Run() returning 1 means a client was chosen; the lookup is refilled first so it can show
        // that client. Any other result clears the client.
        ItemPicker objSeleccionarCliente = new ItemPicker();
        if (objSeleccionarCliente.Run() == 1)
        {
            this.objDatosApp.SetupLookUpFiltered(this.lueCliente, StringTable.ains(1114698946));
            this.lueCliente.EditValue = objSeleccionarCliente.GetSelectedCode();
            this.CargarPendientes(objSeleccionarCliente.GetSelectedCode());
        }
        else
        {
            this.lueCliente.EditValue = string.Empty;
        }
    }

    /// <summary>
    /// These Enter handlers only put a hint in the status text; the buttons below clear it.
    /// </summary>
    private void txtNDocNumero_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void dtpClave_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void lueCliente_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void txtCambio_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void dgvProductos_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    private void txtNotas_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void btnDel_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void btnNuevo_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnGuardar_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnEliminar_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnImprimir_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnCerrar_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// The entity decides the currency and its rate, so changing it refreshes both, the rate box
    /// state and the totals, and flags a payment change.
    /// </summary>
    private void lueEntidad_EditValueChanged(object sender, EventArgs e)
    {
        this.txtMoneda.EditValue = objDiario.QueryFirstString(this.lueEntidad.EditValue.ToString());
        this.txtCambio.EditValue = objDatosApp.GetExchangeRate(this.txtMoneda.Text);
        HabilitarCambio();
        CalcularTotales();
        this.condpago = true;
    }

    /// <summary>
    /// The condition's rules run before the mode check, and the change counts as a payment change.
    /// </summary>
    private void cmbCondPago_SelectedIndexChanged(object sender, EventArgs e)
    {
        AplicarCondicion();
        PasarAModificar();
        this.condpago = true;
    }

    /// <summary>
    /// The menus need the form handle, and formMostrado enables open-item loading on client changes
    /// from now on.
    /// </summary>
    private void TransactionEntryForm2_Shown(object sender, EventArgs e)
    {
        ConfigurarMenus();
        formMostrado = true;
    }

    private void menuGrilla_ItemInvoked(object sender, object e)
    {
    }

    /// <summary>
    /// Each popup item's Hint holds the action key that RunMenuAction compares.
    /// </summary>
    private void menuAcciones_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        RunMenuAction(e.Item.Hint);
    }

    /// <summary>
    /// Builds the grid context menu and the three popup items behind btnAcciones. Items 0, 1 and 2
    /// carry the action keys for allocating an amount, collecting every line and reloading open
    /// items.
    /// </summary>
    private void ConfigurarMenus()
    {
        menuGrilla = new GridContextMenu(this);
        menuGrilla.AddStandardButtons(true, true, true, false, false);
        menuGrilla.AddHandler(new GridContextMenu.ItemInvokedHandler(menuGrilla_ItemInvoked));
        barManager.Form = this;
        popupMenu.Manager = barManager;

        DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
        item.Caption = StringTable.ains(1115368881);
        item.Id = 0;
        item.Hint = StringTable.ains(1114680445);
        item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuAcciones_ItemClick);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        item = new DevExpress.XtraBars.BarButtonItem();
        item.Caption = StringTable.ains(1115368869);
        item.Id = 1;
        item.Hint = StringTable.ains(1114674242);
        item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuAcciones_ItemClick);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        item = new DevExpress.XtraBars.BarButtonItem();
        item.Caption = StringTable.ains(1115368023);
        item.Id = 2;
        item.Hint = StringTable.ains(1114674298);
        item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuAcciones_ItemClick);
        popupMenu.ItemLinks.Add(item);
        barManager.Items.Add(item);

        btnAcciones.DropDownControl = popupMenu;
    }

    private void txtReferencia_EditValueChanged(object sender, EventArgs e)
    {
        PasarAModificar();
    }

    private void chkImpreso_CheckedChanged(object sender, EventArgs e)
    {
        PasarAModificar();
    }

    /// <summary>
    /// Refills the entity list on entry with the same role rule as LimpiarFormulario, so it
    /// reflects current data.
    /// </summary>
    private void lueEntidad_Enter(object sender, EventArgs e)
    {
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrador)
        {
            objDiario.PopulateLookUpWithFlags(lueEntidad, string.Empty, true, false);
            return;
        }
        objDiario.PopulateLookUpWithFlags(lueEntidad, StringTable.ains(1114677748), true, true);
    }

    private void gvProductos_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Blocks the grid's own popup menu.
        e.Allow = false;
    }

    /// <summary>
    /// Negative adjustments or amounts to collect are written back as their absolute value, so -40
    /// becomes 40; null cells are skipped.
    /// </summary>
    private void gvProductos_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string strColumn = e.Column.FieldName;
        int intRow = e.RowHandle;
        object value = e.CellValue;

        if (value == System.DBNull.Value)
            return;

        if (strColumn.Equals(StringTable.ains(1114914924)) || strColumn.Equals(StringTable.ains(1114914846)))
        {
            Decimal monto = 0;
            monto = Convert.ToDecimal(value);
            if (monto < 0)
            {
                monto = Math.Abs(monto);
                this.gvProductos.SetRowCellValue(intRow, strColumn, monto);
            }
        }
    }

    private void btnCotizacion_Click(object sender, EventArgs e)
    {
        // A result of 1 means a quote was chosen; it replaces strCotizacion and counts as an edit.
        LookupForm objBuscar = new LookupForm(StringTable.ains(1115368744), this.strCotizacion);
        if (objBuscar.ShowAndGetResult() == 1)
        {
            this.strCotizacion = objBuscar.GetSelectedValue();
            PasarAModificar();
        }
    }

    /// <summary>
    /// The button body runs the allocation action directly; the drop-down arrow opens the popup set
    /// up in ConfigurarMenus.
    /// </summary>
    private void btnAcciones_Click(object sender, EventArgs e)
    {
        RunMenuAction(StringTable.ains(1114680445));
    }

    /// <summary>
    /// Runs the action named by strAccion. Allocation and collect-all need montototall above zero
    /// and only change lines in new mode. Allocation opens AllocationDialog with the store and
    /// total: result 1 ends the action, and result 2 spreads the amount returned by avbs() through
    /// DistribuirMonto. Reload refills open items for the current client, only in new mode.
    /// </summary>
    public void RunMenuAction(string strAccion)
    {
        if (strAccion.Equals(StringTable.ains(1114680445)))
        {
            decimal decMonto = 0;
            if (montototall <= 0)
            {
                MessageBox.Show(StringTable.ains(1115368908), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            AllocationDialog objDistribuir = new AllocationDialog();
            objDistribuir.spd(this.strCodigoCaja);
            objDistribuir.spd(Convert.ToDecimal(this.txtMontoTotal.EditValue));
            int intResultado = objDistribuir.ShowAndGetResult();
            if (intResultado == 1)
            {
                return;
            }
            if (intResultado == 2)
            {
                decMonto = objDistribuir.avbs();
                if (this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
                {
                    DistribuirMonto(this.lueCliente.EditValue.ToString(), decMonto);
                }
            }
        }
        else if (strAccion.Equals(StringTable.ains(1114674242)))
        {
            if (montototall <= 0)
            {
                MessageBox.Show(StringTable.ains(1115368908), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
            {
                CobrarTodo(this.lueCliente.EditValue.ToString());
            }
        }
        else if (strAccion.Equals(StringTable.ains(1114674298)) && this.modoFormulario == ValueConverter.EditMode.NuevoRegistro)
        {
            CargarPendientes(this.lueCliente.EditValue.ToString());
        }
    }

    /// <summary>
    /// Totals are recomputed once on leaving the grid after cell edits, then the flag is cleared.
    /// </summary>
    private void dgvProductos_Leave(object sender, EventArgs e)
    {
        if (modificar)
        {
            CalcularTotales();
            modificar = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup. KeyPreview is true so form shortcuts work from any control. Columns without
    /// Visible set, such as gcNroLinea, gcEstado, gcCuenta and the two original-value columns, stay
    /// hidden while still holding data the save reads. txtNDocNumero is capped at 46 characters.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionEntryForm2));
        this.lueCliente = new DevExpress.XtraEditors.LookUpEdit();
        this.txtDocC = new DevExpress.XtraEditors.TextEdit();
        this.txtCambio = new DevExpress.XtraEditors.TextEdit();
        this.btnDel = new DevExpress.XtraEditors.SimpleButton();
        this.txtNotas = new DevExpress.XtraEditors.MemoEdit();
        this.lblMontoTotal = new DevExpress.XtraEditors.LabelControl();
        this.btnBuscarCliente = new DevExpress.XtraEditors.SimpleButton();
        this.txtMontoTotal = new DevExpress.XtraEditors.TextEdit();
        this.txtSesion = new DevExpress.XtraEditors.TextEdit();
        this.txtHora = new DevExpress.XtraEditors.TextEdit();
        this.dtpClave = new DevExpress.XtraEditors.DateEdit();
        this.txtNDocNumero = new DevExpress.XtraEditors.TextEdit();
        this.dgvProductos = new DevExpress.XtraGrid.GridControl();
        this.gvProductos = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gcNroLinea = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcEstado = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcComprobante = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcFecha = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcVencimiento = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcMoneda = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcCambio = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcMonto = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcAjuste = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repAjuste = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.gcSaldo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcAsignar = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repAsignar = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
        this.gcCobrar = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repCobrar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.gcCuenta = new DevExpress.XtraGrid.Columns.GridColumn();
        this.pnBtnInf = new DevExpress.XtraEditors.PanelControl();
        this.btnAcciones = new DevExpress.XtraEditors.DropDownButton();
        this.btnNuevo = new DevExpress.XtraEditors.SimpleButton();
        this.btnImprimir = new DevExpress.XtraEditors.SimpleButton();
        this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
        this.pnBtnDer = new System.Windows.Forms.Panel();
        this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
        this.btnGuardar = new DevExpress.XtraEditors.SimpleButton();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.pnInferior = new System.Windows.Forms.Panel();
        this.lblNotas = new DevExpress.XtraEditors.LabelControl();
        this.pnTotales = new System.Windows.Forms.Panel();
        this.btnCotizacion = new DevExpress.XtraEditors.SimpleButton();
        this.txtMontoAplicado = new DevExpress.XtraEditors.TextEdit();
        this.lblMontoAplicado = new DevExpress.XtraEditors.LabelControl();
        this.lblImpreso = new DevExpress.XtraEditors.LabelControl();
        this.chkImpreso = new DevExpress.XtraEditors.CheckEdit();
        this.lblReferencia = new DevExpress.XtraEditors.LabelControl();
        this.txtReferencia = new DevExpress.XtraEditors.TextEdit();
        this.lblCondPago = new DevExpress.XtraEditors.LabelControl();
        this.cmbCondPago = new DevExpress.XtraEditors.ComboBoxEdit();
        this.pnCabecera = new System.Windows.Forms.Panel();
        this.txtMoneda = new DevExpress.XtraEditors.TextEdit();
        this.lblEntidad = new DevExpress.XtraEditors.LabelControl();
        this.lueEntidad = new DevExpress.XtraEditors.LookUpEdit();
        this.lblCambio = new DevExpress.XtraEditors.LabelControl();
        this.lblMoneda = new DevExpress.XtraEditors.LabelControl();
        this.lblCliente = new DevExpress.XtraEditors.LabelControl();
        this.lblFecha = new DevExpress.XtraEditors.LabelControl();
        this.lblNumero = new DevExpress.XtraEditors.LabelControl();
        this.pnInfo = new System.Windows.Forms.Panel();
        this.lblDocC = new DevExpress.XtraEditors.LabelControl();
        this.lblSesion = new DevExpress.XtraEditors.LabelControl();
        this.lblHora = new DevExpress.XtraEditors.LabelControl();
        this.gcCobroOriginal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcAjusteOriginal = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.lueCliente.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocC.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCambio.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNotas.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSesion.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHora.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpClave.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpClave.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNDocNumero.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvProductos)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repAjuste)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repAsignar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repCobrar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnBtnInf)).BeginInit();
        this.pnBtnInf.SuspendLayout();
        this.pnBtnDer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
        this.pnInferior.SuspendLayout();
        this.pnTotales.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtMontoAplicado.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkImpreso.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReferencia.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbCondPago.Properties)).BeginInit();
        this.pnCabecera.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtMoneda.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueEntidad.Properties)).BeginInit();
        this.pnInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // lueCliente
        // 
        this.lueCliente.Location = new System.Drawing.Point(82, 32);
        this.lueCliente.Name = StringTable.ains(1114700555);
        this.lueCliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueCliente.Properties.NullText = string.Empty;
        this.lueCliente.Size = new System.Drawing.Size(129, 20);
        this.lueCliente.TabIndex = 3;
        this.lueCliente.EditValueChanged += new System.EventHandler(this.lueCliente_EditValueChanged);
        this.lueCliente.Enter += new System.EventHandler(this.lueCliente_Enter);
        // 
        // txtDocC
        // 
        this.txtDocC.Enabled = false;
        this.txtDocC.Location = new System.Drawing.Point(66, 55);
        this.txtDocC.Name = StringTable.ains(1114700962);
        this.txtDocC.Size = new System.Drawing.Size(63, 20);
        this.txtDocC.TabIndex = 1;
        // 
        // txtCambio
        // 
        this.txtCambio.Location = new System.Drawing.Point(325, 56);
        this.txtCambio.Name = StringTable.ains(1114701136);
        this.txtCambio.Properties.Appearance.Options.UseTextOptions = true;
        this.txtCambio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtCambio.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtCambio.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtCambio.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.txtCambio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtCambio.Properties.ValidateOnEnterKey = true;
        this.txtCambio.Size = new System.Drawing.Size(126, 20);
        this.txtCambio.TabIndex = 10;
        this.txtCambio.EditValueChanged += new System.EventHandler(this.txtCambio_EditValueChanged);
        this.txtCambio.Enter += new System.EventHandler(this.txtCambio_Enter);
        // 
        // btnDel
        // 
        this.btnDel.Location = new System.Drawing.Point(5, 6);
        this.btnDel.Name = StringTable.ains(1114641730);
        this.btnDel.Size = new System.Drawing.Size(81, 23);
        this.btnDel.TabIndex = 0;
        this.btnDel.TabStop = false;
        this.btnDel.Text = StringTable.ains(1114641783);
        this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
        this.btnDel.Enter += new System.EventHandler(this.btnDel_Enter);
        // 
        // txtNotas
        // 
        this.txtNotas.Location = new System.Drawing.Point(176, 10);
        this.txtNotas.Name = StringTable.ains(1114701124);
        this.txtNotas.Properties.ValidateOnEnterKey = true;
        this.txtNotas.Size = new System.Drawing.Size(312, 37);
        this.txtNotas.TabIndex = 2;
        this.txtNotas.EditValueChanged += new System.EventHandler(this.txtNotas_EditValueChanged);
        this.txtNotas.Enter += new System.EventHandler(this.txtNotas_Enter);
        // 
        // lblMontoTotal
        // 
        this.lblMontoTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblMontoTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMontoTotal.Location = new System.Drawing.Point(-7, 38);
        this.lblMontoTotal.Name = StringTable.ains(1114676483);
        this.lblMontoTotal.Size = new System.Drawing.Size(97, 13);
        this.lblMontoTotal.TabIndex = 3;
        this.lblMontoTotal.Text = StringTable.ains(1114761094);
        // 
        // btnBuscarCliente
        // 
        this.btnBuscarCliente.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700601))));
        this.btnBuscarCliente.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnBuscarCliente.Location = new System.Drawing.Point(215, 30);
        this.btnBuscarCliente.Name = StringTable.ains(1114700591);
        this.btnBuscarCliente.Size = new System.Drawing.Size(28, 24);
        this.btnBuscarCliente.TabIndex = 4;
        this.btnBuscarCliente.TabStop = false;
        this.btnBuscarCliente.Click += new System.EventHandler(this.btnBuscarCliente_Click);
        // 
        // txtMontoTotal
        // 
        this.txtMontoTotal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtMontoTotal.Location = new System.Drawing.Point(97, 35);
        this.txtMontoTotal.Name = StringTable.ains(1115368007);
        this.txtMontoTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.txtMontoTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtMontoTotal.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtMontoTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtMontoTotal.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtMontoTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtMontoTotal.Size = new System.Drawing.Size(139, 20);
        this.txtMontoTotal.TabIndex = 4;
        this.txtMontoTotal.TabStop = false;
        // 
        // txtSesion
        // 
        this.txtSesion.Enabled = false;
        this.txtSesion.Location = new System.Drawing.Point(66, 32);
        this.txtSesion.Name = StringTable.ains(1114701174);
        this.txtSesion.Size = new System.Drawing.Size(63, 20);
        this.txtSesion.TabIndex = 1;
        // 
        // txtHora
        // 
        this.txtHora.Enabled = false;
        this.txtHora.Location = new System.Drawing.Point(66, 9);
        this.txtHora.Name = StringTable.ains(1114701154);
        this.txtHora.Size = new System.Drawing.Size(63, 20);
        this.txtHora.TabIndex = 0;
        // 
        // dtpClave
        // 
        this.dtpClave.EditValue = null;
        this.dtpClave.Location = new System.Drawing.Point(526, 9);
        this.dtpClave.Name = StringTable.ains(1114701085);
        this.dtpClave.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtpClave.Properties.ValidateOnEnterKey = true;
        this.dtpClave.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtpClave.Size = new System.Drawing.Size(105, 20);
        this.dtpClave.TabIndex = 12;
        this.dtpClave.EditValueChanged += new System.EventHandler(this.dtpClave_EditValueChanged);
        this.dtpClave.Enter += new System.EventHandler(this.dtpClave_Enter);
        // 
        // txtNDocNumero
        // 
        this.txtNDocNumero.Location = new System.Drawing.Point(82, 9);
        this.txtNDocNumero.Name = StringTable.ains(1114701069);
        this.txtNDocNumero.Properties.MaxLength = 46;
        this.txtNDocNumero.Properties.ValidateOnEnterKey = true;
        this.txtNDocNumero.Size = new System.Drawing.Size(129, 20);
        this.txtNDocNumero.TabIndex = 1;
        this.txtNDocNumero.EditValueChanged += new System.EventHandler(this.txtNDocNumero_EditValueChanged);
        this.txtNDocNumero.Enter += new System.EventHandler(this.txtNDocNumero_Enter);
        // 
        // dgvProductos
        // 
        this.dgvProductos.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvProductos.Location = new System.Drawing.Point(0, 83);
        this.dgvProductos.MainView = this.gvProductos;
        this.dgvProductos.Name = StringTable.ains(1114686157);
        this.dgvProductos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repAjuste,
        this.repCobrar,
        this.repAsignar});
        this.dgvProductos.Size = new System.Drawing.Size(775, 207);
        this.dgvProductos.TabIndex = 1;
        this.dgvProductos.TabStop = false;
        this.dgvProductos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvProductos});
        this.dgvProductos.Enter += new System.EventHandler(this.dgvProductos_Enter);
        this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
        this.dgvProductos.Leave += new System.EventHandler(this.dgvProductos_Leave);
        // 
        // gvProductos
        // 
        this.gvProductos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gcNroLinea,
        this.gcEstado,
        this.gcComprobante,
        this.gcFecha,
        this.gcVencimiento,
        this.gcMoneda,
        this.gcCambio,
        this.gcMonto,
        this.gcAjuste,
        this.gcSaldo,
        this.gcAsignar,
        this.gcCobrar,
        this.gcCuenta,
        this.gcCobroOriginal,
        this.gcAjusteOriginal});
        this.gvProductos.GridControl = this.dgvProductos;
        this.gvProductos.Name = StringTable.ains(1114686202);
        this.gvProductos.OptionsSelection.MultiSelect = true;
        this.gvProductos.OptionsView.ShowGroupPanel = false;
        this.gvProductos.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvProductos_CustomRowCellEdit);
        this.gvProductos.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvProductos_PopupMenuShowing);
        this.gvProductos.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvProductos_CellValueChanged);
        this.gvProductos.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvProductos_ValidateRow);
        this.gvProductos.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvProductos_ValidatingEditor);
        // 
        // gcNroLinea
        // 
        this.gcNroLinea.Caption = StringTable.ains(1114641807);
        this.gcNroLinea.FieldName = StringTable.ains(1114679833);
        this.gcNroLinea.Name = StringTable.ains(1114641855);
        this.gcNroLinea.Width = 32;
        // 
        // gcEstado
        // 
        this.gcEstado.Caption = StringTable.ains(1114641825);
        this.gcEstado.FieldName = StringTable.ains(1114638846);
        this.gcEstado.Name = StringTable.ains(1114640976);
        this.gcEstado.Width = 30;
        // 
        // gcComprobante
        // 
        this.gcComprobante.AppearanceHeader.Options.UseTextOptions = true;
        this.gcComprobante.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcComprobante.Caption = StringTable.ains(1114686184);
        this.gcComprobante.FieldName = StringTable.ains(1115326810);
        this.gcComprobante.Name = StringTable.ains(1115368041);
        this.gcComprobante.OptionsColumn.AllowEdit = false;
        this.gcComprobante.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcComprobante.OptionsColumn.ReadOnly = true;
        this.gcComprobante.OptionsFilter.AllowAutoFilter = false;
        this.gcComprobante.OptionsFilter.AllowFilter = false;
        this.gcComprobante.Visible = true;
        this.gcComprobante.VisibleIndex = 0;
        this.gcComprobante.Width = 91;
        // 
        // gcFecha
        // 
        this.gcFecha.AppearanceCell.Options.UseTextOptions = true;
        this.gcFecha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcFecha.AppearanceHeader.Options.UseTextOptions = true;
        this.gcFecha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcFecha.Caption = StringTable.ains(1114686090);
        this.gcFecha.FieldName = StringTable.ains(1114686090);
        this.gcFecha.Name = StringTable.ains(1114644374);
        this.gcFecha.OptionsColumn.AllowEdit = false;
        this.gcFecha.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        this.gcFecha.OptionsFilter.AllowAutoFilter = false;
        this.gcFecha.OptionsFilter.AllowFilter = false;
        this.gcFecha.Visible = true;
        this.gcFecha.VisibleIndex = 1;
        this.gcFecha.Width = 58;
        // 
        // gcVencimiento
        // 
        this.gcVencimiento.AppearanceCell.Options.UseTextOptions = true;
        this.gcVencimiento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcVencimiento.AppearanceHeader.Options.UseTextOptions = true;
        this.gcVencimiento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcVencimiento.Caption = StringTable.ains(1115367953);
        this.gcVencimiento.FieldName = StringTable.ains(1115367395);
        this.gcVencimiento.Name = StringTable.ains(1115367938);
        this.gcVencimiento.OptionsColumn.AllowEdit = false;
        this.gcVencimiento.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        this.gcVencimiento.OptionsFilter.AllowAutoFilter = false;
        this.gcVencimiento.OptionsFilter.AllowFilter = false;
        this.gcVencimiento.Visible = true;
        this.gcVencimiento.VisibleIndex = 2;
        this.gcVencimiento.Width = 72;
        // 
        // gcMoneda
        // 
        this.gcMoneda.AppearanceHeader.Options.UseTextOptions = true;
        this.gcMoneda.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcMoneda.Caption = StringTable.ains(1114689368);
        this.gcMoneda.FieldName = StringTable.ains(1114681173);
        this.gcMoneda.Name = StringTable.ains(1115367988);
        this.gcMoneda.OptionsColumn.AllowEdit = false;
        this.gcMoneda.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcMoneda.OptionsFilter.AllowAutoFilter = false;
        this.gcMoneda.OptionsFilter.AllowFilter = false;
        this.gcMoneda.Visible = true;
        this.gcMoneda.VisibleIndex = 3;
        this.gcMoneda.Width = 64;
        // 
        // gcCambio
        // 
        this.gcCambio.AppearanceHeader.Options.UseTextOptions = true;
        this.gcCambio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcCambio.Caption = StringTable.ains(1114698528);
        this.gcCambio.FieldName = StringTable.ains(1115367316);
        this.gcCambio.Name = StringTable.ains(1114641227);
        this.gcCambio.OptionsColumn.AllowEdit = false;
        this.gcCambio.OptionsColumn.AllowFocus = false;
        this.gcCambio.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcCambio.OptionsFilter.AllowAutoFilter = false;
        this.gcCambio.OptionsFilter.AllowFilter = false;
        this.gcCambio.Visible = true;
        this.gcCambio.VisibleIndex = 4;
        this.gcCambio.Width = 72;
        // 
        // gcMonto
        // 
        this.gcMonto.AppearanceHeader.Options.UseTextOptions = true;
        this.gcMonto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcMonto.Caption = StringTable.ains(1114913713);
        this.gcMonto.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.gcMonto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.gcMonto.FieldName = StringTable.ains(1114914940);
        this.gcMonto.Name = StringTable.ains(1115367971);
        this.gcMonto.OptionsColumn.AllowEdit = false;
        this.gcMonto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcMonto.OptionsFilter.AllowAutoFilter = false;
        this.gcMonto.OptionsFilter.AllowFilter = false;
        this.gcMonto.Visible = true;
        this.gcMonto.VisibleIndex = 5;
        // 
        // gcAjuste
        // 
        this.gcAjuste.AppearanceHeader.Options.UseTextOptions = true;
        this.gcAjuste.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcAjuste.Caption = StringTable.ains(1114760780);
        this.gcAjuste.ColumnEdit = this.repAjuste;
        this.gcAjuste.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.gcAjuste.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.gcAjuste.FieldName = StringTable.ains(1114914924);
        this.gcAjuste.Name = StringTable.ains(1114760827);
        this.gcAjuste.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcAjuste.OptionsFilter.AllowAutoFilter = false;
        this.gcAjuste.OptionsFilter.AllowFilter = false;
        this.gcAjuste.Visible = true;
        this.gcAjuste.VisibleIndex = 6;
        this.gcAjuste.Width = 89;
        // 
        // repAjuste
        // 
        this.repAjuste.AutoHeight = false;
        this.repAjuste.Mask.EditMask = StringTable.ains(1114674954);
        this.repAjuste.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repAjuste.Name = StringTable.ains(1114760811);
        // 
        // gcSaldo
        // 
        this.gcSaldo.AppearanceHeader.Options.UseTextOptions = true;
        this.gcSaldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcSaldo.Caption = StringTable.ains(1114637804);
        this.gcSaldo.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.gcSaldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.gcSaldo.FieldName = StringTable.ains(1115367298);
        this.gcSaldo.Name = StringTable.ains(1114760734);
        this.gcSaldo.OptionsColumn.AllowEdit = false;
        this.gcSaldo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcSaldo.OptionsColumn.ReadOnly = true;
        this.gcSaldo.OptionsFilter.AllowAutoFilter = false;
        this.gcSaldo.OptionsFilter.AllowFilter = false;
        this.gcSaldo.Visible = true;
        this.gcSaldo.VisibleIndex = 7;
        this.gcSaldo.Width = 100;
        // 
        // gcAsignar
        // 
        this.gcAsignar.AppearanceHeader.Options.UseTextOptions = true;
        this.gcAsignar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcAsignar.Caption = StringTable.ains(1114913708);
        this.gcAsignar.ColumnEdit = this.repAsignar;
        this.gcAsignar.Name = StringTable.ains(1115368148);
        this.gcAsignar.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcAsignar.OptionsFilter.AllowAutoFilter = false;
        this.gcAsignar.OptionsFilter.AllowFilter = false;
        this.gcAsignar.Visible = true;
        this.gcAsignar.VisibleIndex = 8;
        this.gcAsignar.Width = 30;
        // 
        // repAsignar
        // 
        this.repAsignar.AutoHeight = false;
        this.repAsignar.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115368185))));
        this.repAsignar.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.repAsignar.Name = StringTable.ains(1115368161);
        this.repAsignar.Click += new System.EventHandler(this.repAsignar_Click);
        // 
        // gcCobrar
        // 
        this.gcCobrar.AppearanceHeader.Options.UseTextOptions = true;
        this.gcCobrar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcCobrar.Caption = StringTable.ains(1115368083);
        this.gcCobrar.ColumnEdit = this.repCobrar;
        this.gcCobrar.FieldName = StringTable.ains(1114914846);
        this.gcCobrar.Name = StringTable.ains(1115368070);
        this.gcCobrar.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gcCobrar.OptionsFilter.AllowAutoFilter = false;
        this.gcCobrar.OptionsFilter.AllowFilter = false;
        this.gcCobrar.Visible = true;
        this.gcCobrar.VisibleIndex = 9;
        this.gcCobrar.Width = 106;
        // 
        // repCobrar
        // 
        this.repCobrar.AutoHeight = false;
        this.repCobrar.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.repCobrar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repCobrar.Mask.EditMask = StringTable.ains(1114674954);
        this.repCobrar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repCobrar.Name = StringTable.ains(1115368105);
        // 
        // gcCuenta
        // 
        this.gcCuenta.Caption = StringTable.ains(1115368286);
        this.gcCuenta.FieldName = StringTable.ains(1114654508);
        this.gcCuenta.Name = StringTable.ains(1115368271);
        // 
        // pnBtnInf
        // 
        this.pnBtnInf.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pnBtnInf.Controls.Add(this.btnAcciones);
        this.pnBtnInf.Controls.Add(this.btnNuevo);
        this.pnBtnInf.Controls.Add(this.btnImprimir);
        this.pnBtnInf.Controls.Add(this.btnEliminar);
        this.pnBtnInf.Controls.Add(this.pnBtnDer);
        this.pnBtnInf.Controls.Add(this.btnGuardar);
        this.pnBtnInf.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnBtnInf.Location = new System.Drawing.Point(0, 93);
        this.pnBtnInf.Name = StringTable.ains(1114701104);
        this.pnBtnInf.Size = new System.Drawing.Size(775, 36);
        this.pnBtnInf.TabIndex = 4;
        // 
        // btnAcciones
        // 
        this.btnAcciones.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115368309))));
        this.btnAcciones.Location = new System.Drawing.Point(367, 6);
        this.btnAcciones.Name = StringTable.ains(1115368218);
        this.btnAcciones.Size = new System.Drawing.Size(102, 24);
        this.btnAcciones.TabIndex = 4;
        this.btnAcciones.Text = StringTable.ains(1114913708);
        this.btnAcciones.Click += new System.EventHandler(this.btnAcciones_Click);
        // 
        // btnNuevo
        // 
        this.btnNuevo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114701097))));
        this.btnNuevo.Location = new System.Drawing.Point(7, 6);
        this.btnNuevo.Name = StringTable.ains(1114701279);
        this.btnNuevo.Size = new System.Drawing.Size(84, 24);
        this.btnNuevo.TabIndex = 0;
        this.btnNuevo.Text = StringTable.ains(1114701263);
        this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
        this.btnNuevo.Enter += new System.EventHandler(this.btnNuevo_Enter);
        // 
        // btnImprimir
        // 
        this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
        this.btnImprimir.Location = new System.Drawing.Point(277, 6);
        this.btnImprimir.Name = StringTable.ains(1114686761);
        this.btnImprimir.Size = new System.Drawing.Size(84, 24);
        this.btnImprimir.TabIndex = 3;
        this.btnImprimir.Text = StringTable.ains(1114686936);
        this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
        this.btnImprimir.Enter += new System.EventHandler(this.btnImprimir_Enter);
        // 
        // btnEliminar
        // 
        this.btnEliminar.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.btnEliminar.Location = new System.Drawing.Point(187, 6);
        this.btnEliminar.Name = StringTable.ains(1114677093);
        this.btnEliminar.Size = new System.Drawing.Size(84, 24);
        this.btnEliminar.TabIndex = 2;
        this.btnEliminar.Text = StringTable.ains(1114684971);
        this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
        this.btnEliminar.Enter += new System.EventHandler(this.btnEliminar_Enter);
        // 
        // pnBtnDer
        // 
        this.pnBtnDer.Controls.Add(this.btnCerrar);
        this.pnBtnDer.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnBtnDer.Location = new System.Drawing.Point(673, 0);
        this.pnBtnDer.Name = StringTable.ains(1114701308);
        this.pnBtnDer.Size = new System.Drawing.Size(102, 36);
        this.pnBtnDer.TabIndex = 5;
        // 
        // btnCerrar
        // 
        this.btnCerrar.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btnCerrar.Location = new System.Drawing.Point(12, 6);
        this.btnCerrar.Name = StringTable.ains(1114686969);
        this.btnCerrar.Size = new System.Drawing.Size(84, 24);
        this.btnCerrar.TabIndex = 0;
        this.btnCerrar.Text = StringTable.ains(1114686952);
        this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
        this.btnCerrar.Enter += new System.EventHandler(this.btnCerrar_Enter);
        // 
        // btnGuardar
        // 
        this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.btnGuardar.Location = new System.Drawing.Point(97, 6);
        this.btnGuardar.Name = StringTable.ains(1114676547);
        this.btnGuardar.Size = new System.Drawing.Size(84, 24);
        this.btnGuardar.TabIndex = 1;
        this.btnGuardar.Text = StringTable.ains(1114676595);
        this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
        this.btnGuardar.Enter += new System.EventHandler(this.btnGuardar_Enter);
        // 
        // gridView1
        // 
        this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView1.Name = StringTable.ains(1114701301);
        this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // gridView2
        // 
        this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView2.Name = StringTable.ains(1114701215);
        this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // timer1
        // 
        this.timer1.Enabled = true;
        this.timer1.Interval = 1000;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // pnInferior
        // 
        this.pnInferior.Controls.Add(this.lblNotas);
        this.pnInferior.Controls.Add(this.pnTotales);
        this.pnInferior.Controls.Add(this.pnBtnInf);
        this.pnInferior.Controls.Add(this.btnDel);
        this.pnInferior.Controls.Add(this.txtNotas);
        this.pnInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnInferior.Location = new System.Drawing.Point(0, 290);
        this.pnInferior.Name = StringTable.ains(1114701199);
        this.pnInferior.Size = new System.Drawing.Size(775, 129);
        this.pnInferior.TabIndex = 2;
        // 
        // lblNotas
        // 
        this.lblNotas.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblNotas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblNotas.Location = new System.Drawing.Point(97, 12);
        this.lblNotas.Name = StringTable.ains(1114686650);
        this.lblNotas.Size = new System.Drawing.Size(76, 13);
        this.lblNotas.TabIndex = 1;
        this.lblNotas.Text = StringTable.ains(1114701240);
        // 
        // pnTotales
        // 
        this.pnTotales.Controls.Add(this.btnCotizacion);
        this.pnTotales.Controls.Add(this.txtMontoAplicado);
        this.pnTotales.Controls.Add(this.lblMontoAplicado);
        this.pnTotales.Controls.Add(this.lblImpreso);
        this.pnTotales.Controls.Add(this.chkImpreso);
        this.pnTotales.Controls.Add(this.txtMontoTotal);
        this.pnTotales.Controls.Add(this.lblMontoTotal);
        this.pnTotales.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnTotales.Location = new System.Drawing.Point(504, 0);
        this.pnTotales.Name = StringTable.ains(1114641690);
        this.pnTotales.Size = new System.Drawing.Size(271, 93);
        this.pnTotales.TabIndex = 3;
        // 
        // btnCotizacion
        // 
        this.btnCotizacion.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115368201))));
        this.btnCotizacion.Location = new System.Drawing.Point(240, 8);
        this.btnCotizacion.Name = StringTable.ains(1115368240);
        this.btnCotizacion.Size = new System.Drawing.Size(27, 23);
        this.btnCotizacion.TabIndex = 2;
        this.btnCotizacion.TabStop = false;
        this.btnCotizacion.Click += new System.EventHandler(this.btnCotizacion_Click);
        // 
        // txtMontoAplicado
        // 
        this.txtMontoAplicado.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtMontoAplicado.Location = new System.Drawing.Point(97, 9);
        this.txtMontoAplicado.Name = StringTable.ains(1115368225);
        this.txtMontoAplicado.Properties.Appearance.Options.UseTextOptions = true;
        this.txtMontoAplicado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtMontoAplicado.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtMontoAplicado.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtMontoAplicado.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtMontoAplicado.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtMontoAplicado.Size = new System.Drawing.Size(139, 20);
        this.txtMontoAplicado.TabIndex = 1;
        this.txtMontoAplicado.TabStop = false;
        // 
        // lblMontoAplicado
        // 
        this.lblMontoAplicado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblMontoAplicado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMontoAplicado.Location = new System.Drawing.Point(-7, 12);
        this.lblMontoAplicado.Name = StringTable.ains(1114685228);
        this.lblMontoAplicado.Size = new System.Drawing.Size(97, 13);
        this.lblMontoAplicado.TabIndex = 0;
        this.lblMontoAplicado.Text = StringTable.ains(1115368401);
        // 
        // lblImpreso
        // 
        this.lblImpreso.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblImpreso.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblImpreso.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblImpreso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblImpreso.Location = new System.Drawing.Point(28, 59);
        this.lblImpreso.Name = StringTable.ains(1114685316);
        this.lblImpreso.Size = new System.Drawing.Size(62, 13);
        this.lblImpreso.TabIndex = 5;
        this.lblImpreso.Text = StringTable.ains(1115368440);
        // 
        // chkImpreso
        // 
        this.chkImpreso.Location = new System.Drawing.Point(94, 57);
        this.chkImpreso.Name = StringTable.ains(1115368438);
        this.chkImpreso.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkImpreso.Properties.Appearance.Options.UseFont = true;
        this.chkImpreso.Properties.Caption = string.Empty;
        this.chkImpreso.Size = new System.Drawing.Size(79, 19);
        this.chkImpreso.TabIndex = 6;
        this.chkImpreso.CheckedChanged += new System.EventHandler(this.chkImpreso_CheckedChanged);
        // 
        // lblReferencia
        // 
        this.lblReferencia.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblReferencia.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblReferencia.Location = new System.Drawing.Point(457, 59);
        this.lblReferencia.Name = StringTable.ains(1114685431);
        this.lblReferencia.Size = new System.Drawing.Size(67, 13);
        this.lblReferencia.TabIndex = 15;
        this.lblReferencia.Text = StringTable.ains(1115368420);
        // 
        // txtReferencia
        // 
        this.txtReferencia.Location = new System.Drawing.Point(527, 56);
        this.txtReferencia.Name = StringTable.ains(1115368338);
        this.txtReferencia.Properties.ValidateOnEnterKey = true;
        this.txtReferencia.Size = new System.Drawing.Size(104, 20);
        this.txtReferencia.TabIndex = 16;
        this.txtReferencia.EditValueChanged += new System.EventHandler(this.txtReferencia_EditValueChanged);
        // 
        // lblCondPago
        // 
        this.lblCondPago.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCondPago.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCondPago.Location = new System.Drawing.Point(457, 35);
        this.lblCondPago.Name = StringTable.ains(1114684504);
        this.lblCondPago.Size = new System.Drawing.Size(67, 13);
        this.lblCondPago.TabIndex = 13;
        this.lblCondPago.Text = StringTable.ains(1115128132);
        // 
        // cmbCondPago
        // 
        this.cmbCondPago.Location = new System.Drawing.Point(527, 32);
        this.cmbCondPago.Name = StringTable.ains(1115368335);
        this.cmbCondPago.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbCondPago.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.cmbCondPago.Size = new System.Drawing.Size(104, 20);
        this.cmbCondPago.TabIndex = 14;
        this.cmbCondPago.SelectedIndexChanged += new System.EventHandler(this.cmbCondPago_SelectedIndexChanged);
        // 
        // pnCabecera
        // 
        this.pnCabecera.Controls.Add(this.lblReferencia);
        this.pnCabecera.Controls.Add(this.txtMoneda);
        this.pnCabecera.Controls.Add(this.txtReferencia);
        this.pnCabecera.Controls.Add(this.lblEntidad);
        this.pnCabecera.Controls.Add(this.lueEntidad);
        this.pnCabecera.Controls.Add(this.lblCambio);
        this.pnCabecera.Controls.Add(this.lblCondPago);
        this.pnCabecera.Controls.Add(this.lblMoneda);
        this.pnCabecera.Controls.Add(this.cmbCondPago);
        this.pnCabecera.Controls.Add(this.lblCliente);
        this.pnCabecera.Controls.Add(this.lblFecha);
        this.pnCabecera.Controls.Add(this.lblNumero);
        this.pnCabecera.Controls.Add(this.pnInfo);
        this.pnCabecera.Controls.Add(this.txtNDocNumero);
        this.pnCabecera.Controls.Add(this.dtpClave);
        this.pnCabecera.Controls.Add(this.lueCliente);
        this.pnCabecera.Controls.Add(this.txtCambio);
        this.pnCabecera.Controls.Add(this.btnBuscarCliente);
        this.pnCabecera.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnCabecera.Location = new System.Drawing.Point(0, 0);
        this.pnCabecera.Name = StringTable.ains(1114686948);
        this.pnCabecera.Size = new System.Drawing.Size(775, 83);
        this.pnCabecera.TabIndex = 0;
        // 
        // txtMoneda
        // 
        this.txtMoneda.Location = new System.Drawing.Point(325, 32);
        this.txtMoneda.Name = StringTable.ains(1114773898);
        this.txtMoneda.Size = new System.Drawing.Size(126, 20);
        this.txtMoneda.TabIndex = 8;
        // 
        // lblEntidad
        // 
        this.lblEntidad.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblEntidad.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblEntidad.Location = new System.Drawing.Point(243, 12);
        this.lblEntidad.Name = StringTable.ains(1114676699);
        this.lblEntidad.Size = new System.Drawing.Size(76, 13);
        this.lblEntidad.TabIndex = 5;
        this.lblEntidad.Text = StringTable.ains(1114644676);
        // 
        // lueEntidad
        // 
        this.lueEntidad.Location = new System.Drawing.Point(325, 9);
        this.lueEntidad.Name = StringTable.ains(1114686837);
        this.lueEntidad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueEntidad.Properties.NullText = string.Empty;
        this.lueEntidad.Size = new System.Drawing.Size(126, 20);
        this.lueEntidad.TabIndex = 6;
        this.lueEntidad.EditValueChanged += new System.EventHandler(this.lueEntidad_EditValueChanged);
        this.lueEntidad.Enter += new System.EventHandler(this.lueEntidad_Enter);
        // 
        // lblCambio
        // 
        this.lblCambio.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCambio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCambio.Location = new System.Drawing.Point(243, 58);
        this.lblCambio.Name = StringTable.ains(1114700690);
        this.lblCambio.Size = new System.Drawing.Size(76, 13);
        this.lblCambio.TabIndex = 9;
        this.lblCambio.Text = StringTable.ains(1114700387);
        // 
        // lblMoneda
        // 
        this.lblMoneda.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblMoneda.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMoneda.Location = new System.Drawing.Point(243, 35);
        this.lblMoneda.Name = StringTable.ains(1114685248);
        this.lblMoneda.Size = new System.Drawing.Size(76, 13);
        this.lblMoneda.TabIndex = 7;
        this.lblMoneda.Text = StringTable.ains(1114685307);
        // 
        // lblCliente
        // 
        this.lblCliente.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCliente.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCliente.Location = new System.Drawing.Point(4, 35);
        this.lblCliente.Name = StringTable.ains(1114757481);
        this.lblCliente.Size = new System.Drawing.Size(76, 13);
        this.lblCliente.TabIndex = 2;
        this.lblCliente.Text = StringTable.ains(1114698961);
        // 
        // lblFecha
        // 
        this.lblFecha.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFecha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblFecha.Location = new System.Drawing.Point(457, 12);
        this.lblFecha.Name = StringTable.ains(1114700685);
        this.lblFecha.Size = new System.Drawing.Size(67, 13);
        this.lblFecha.TabIndex = 11;
        this.lblFecha.Text = StringTable.ains(1114700721);
        // 
        // lblNumero
        // 
        this.lblNumero.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblNumero.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblNumero.Location = new System.Drawing.Point(4, 12);
        this.lblNumero.Name = StringTable.ains(1114685097);
        this.lblNumero.Size = new System.Drawing.Size(76, 13);
        this.lblNumero.TabIndex = 0;
        this.lblNumero.Text = StringTable.ains(1114700705);
        // 
        // pnInfo
        // 
        this.pnInfo.Controls.Add(this.lblDocC);
        this.pnInfo.Controls.Add(this.lblSesion);
        this.pnInfo.Controls.Add(this.lblHora);
        this.pnInfo.Controls.Add(this.txtHora);
        this.pnInfo.Controls.Add(this.txtSesion);
        this.pnInfo.Controls.Add(this.txtDocC);
        this.pnInfo.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnInfo.Location = new System.Drawing.Point(638, 0);
        this.pnInfo.Name = StringTable.ains(1114686880);
        this.pnInfo.Size = new System.Drawing.Size(137, 83);
        this.pnInfo.TabIndex = 17;
        // 
        // lblDocC
        // 
        this.lblDocC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDocC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDocC.Location = new System.Drawing.Point(9, 59);
        this.lblDocC.Name = StringTable.ains(1114685154);
        this.lblDocC.Size = new System.Drawing.Size(51, 13);
        this.lblDocC.TabIndex = 64;
        this.lblDocC.Text = StringTable.ains(1114699862);
        // 
        // lblSesion
        // 
        this.lblSesion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSesion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSesion.Location = new System.Drawing.Point(6, 35);
        this.lblSesion.Name = StringTable.ains(1114699844);
        this.lblSesion.Size = new System.Drawing.Size(54, 13);
        this.lblSesion.TabIndex = 61;
        this.lblSesion.Text = StringTable.ains(1114699881);
        // 
        // lblHora
        // 
        this.lblHora.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblHora.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHora.Location = new System.Drawing.Point(6, 12);
        this.lblHora.Name = StringTable.ains(1114699878);
        this.lblHora.Size = new System.Drawing.Size(54, 13);
        this.lblHora.TabIndex = 60;
        this.lblHora.Text = StringTable.ains(1114699787);
        // 
        // gcCobroOriginal
        // 
        this.gcCobroOriginal.Caption = StringTable.ains(1115481264);
        this.gcCobroOriginal.FieldName = StringTable.ains(1115326847);
        this.gcCobroOriginal.Name = StringTable.ains(1115481264);
        // 
        // gcAjusteOriginal
        // 
        this.gcAjusteOriginal.Caption = StringTable.ains(1115481251);
        this.gcAjusteOriginal.FieldName = StringTable.ains(1115326795);
        this.gcAjusteOriginal.Name = StringTable.ains(1115481251);
        // 
        // TransactionEntryForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(775, 419);
        this.Controls.Add(this.dgvProductos);
        this.Controls.Add(this.pnCabecera);
        this.Controls.Add(this.pnInferior);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115481430);
        this.Text = StringTable.ains(1115256085);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransactionEntryForm2_FormClosing);
        this.Load += new System.EventHandler(this.TransactionEntryForm2_Load);
        this.Shown += new System.EventHandler(this.TransactionEntryForm2_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransactionEntryForm2_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.lueCliente.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocC.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCambio.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNotas.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSesion.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHora.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpClave.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpClave.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNDocNumero.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvProductos)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repAjuste)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repAsignar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repCobrar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnBtnInf)).EndInit();
        this.pnBtnInf.ResumeLayout(false);
        this.pnBtnDer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
        this.pnInferior.ResumeLayout(false);
        this.pnTotales.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtMontoAplicado.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkImpreso.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReferencia.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbCondPago.Properties)).EndInit();
        this.pnCabecera.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtMoneda.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueEntidad.Properties)).EndInit();
        this.pnInfo.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
