/*
 * Hosts a DevExpress preview form whose labels, text edits, pictures and buttons are driven by
 * handlers that forward to a runtime. The constructor runs InitializeComponent first. Only then
 * does it store the category id, clear descriptionLoaded and create the PreviewModel. Every other
 * method packs this and its own arguments into an object array and calls InvokeAction or
 * InvokeFunction on AppHost.GetRuntime, with AppHost.GetContext and a fixed string key. State
 * shared with the runtime side lives in the fields, notably categoryId, step, descriptionLoaded,
 * previewModel and protectionHost.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;

public sealed class PreviewDialog : XtraForm
{
  private SimpleButton simpleButton1;
  private SimpleButton simpleButton2;
  private RichTextBox richTextBox1;
  private Panel panel1;
  private LabelControl labelControl1;
  private LabelControl labelControl2;
  private LabelControl labelControl3;
  private LabelControl labelControl4;
  private LabelControl labelControl5;
  private LabelControl labelControl6;
  private LabelControl labelControl7;
  private LabelControl labelControl8;
  private LabelControl labelControl9;
  private LabelControl labelControl10;
  private LabelControl labelControl11;
  private LabelControl labelControl12;
  private LabelControl labelControl13;
  private LabelControl labelControl14;
  private System.ComponentModel.Container components;
  private TextEdit textEdit1;
  private TextEdit textEdit2;
  private TextEdit textEdit3;
  private PictureBox pictureBox1;
  private SimpleButton simpleButton3;
  private Panel panel2;
  private LabelControl labelControl15;
  private Panel panel3;
  private LabelControl labelControl16;
  private SimpleButton simpleButton4;
  private PictureBox pictureBox2;
  private LabelControl labelControl17;
  private PreviewModel previewModel;
  private LabelControl labelControl18;
  private bool descriptionLoaded;
  /// <summary>
  /// Created by its field initializer, so it already exists while InitializeComponent runs, unlike
  /// previewModel.
  /// </summary>
  private ProtectionHost protectionHost = new ProtectionHost();
  /// <summary>
  /// step starts at 1; categoryId keeps -1 only until the constructor stores CategoriaID after
  /// InitializeComponent.
  /// </summary>
  private int step = 1;
  private int categoryId = -1;

  public PreviewDialog(int CategoriaID)
  {
    // Anything InitializeComponent triggers still sees categoryId as -1, descriptionLoaded false
    // and previewModel null, because those are set after it returns.
    this.InitializeComponent();
    this.categoryId = CategoriaID;
    this.descriptionLoaded = false;
    this.previewModel = new PreviewModel();
  }

  protected override void Dispose(bool disposing)
  {
    object[] objArray = new object[2]
    {
      (object) this,
      (object) disposing
    };
    // This forwarded call is the override's only step, so any disposal work, for this form or its
    // controls, runs through the runtime action.
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "^;._+_ns5q", objArray);
  }

  private void InitializeComponent()
  {
    object[] objArray = new object[1]{ (object) this };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "35EMO_ns6!", objArray);
  }

  private void SetControlFont()
  {
    object[] objArray = new object[1]{ (object) this };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "._s$A_ns5$", objArray);
  }

  private void SetDescriptionByCategory(int CategoriaID)
  {
    // The id is boxed into the array, so the runtime receives the argument CategoriaID, which may
    // differ from the stored categoryId field.
    object[] objArray = new object[2]
    {
      (object) this,
      (object) CategoriaID
    };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "-G[U=_ns5o", objArray);
  }

  private void SetControlLabelSize()
  {
    object[] objArray = new object[1]{ (object) this };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "e%ir@_ns5&", objArray);
  }

  public string GetFieldValue(string KeyIDAndTable)
  {
    object[] objArray = new object[2]
    {
      (object) this,
      (object) KeyIDAndTable
    };
    // The (string) cast passes a null result through as null and throws InvalidCastException for
    // any non-string result; KeyIDAndTable is forwarded unchanged.
    return (string)AppHost.GetRuntime().InvokeFunction(AppHost.GetContext(), "'Yq]+_ns5/", objArray);
  }

  private void SetDescriptionCallback(string txt_)
  {
    // txt_ is passed as it arrives, null included, so handling of an empty or null description
    // rests with the runtime action.
    object[] objArray = new object[2]{ (object) this, (object) txt_ };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "VSL0h_ns50", objArray);
  }

  private void RefreshDescription()
  {
    object[] objArray = new object[1]{ (object) this };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "28I2L_ns5(", objArray);
  }

  private void SetControlTemplate()
  {
    object[] objArray = new object[1]{ (object) this };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "pqXke_ns5*", objArray);
  }

  private void PreviewDialog_Load(object sender, EventArgs e)
  {
    // The Load handler forwards its sender and EventArgs unchanged. Setup that depends on
    // categoryId can rely on the constructor having stored it, since Load is raised after
    // construction.
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "J&'%A_ns51", objArray);
  }

  private void ValueEdit_QueryPopUp(object sender, EventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "@_ft$_ns52", objArray);
  }

  private void UpdateButton_Click(object sender, EventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "lG1BW_ns53", objArray);
  }

  private void NoButton_Click(object sender, EventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), ">en=s_ns54", objArray);
  }

  private void CloseButton_Click(object sender, EventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "/AT6C_ns54", objArray);
  }

  /// <summary>
  /// ChangingEventArgs is a reference type, so changes the runtime makes to e land on the same
  /// object the editor raised.
  /// </summary>
  private void ValueEdit_EditValueChanging(object sender, ChangingEventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "f>,AD_ns56", objArray);
  }

  /// <summary>
  /// OK, Clean and Cancel each forward with their own key, so the three buttons share a signature
  /// but not a handler.
  /// </summary>
  private void OkButton_Click(object sender, EventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "KYYRF_ns55", objArray);
  }

  private void CleanButton_Click(object sender, EventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "XMDfn_ns55", objArray);
  }

  private void CancelButton_Click(object sender, EventArgs e)
  {
    object[] objArray = new object[3]{ (object) this, sender, (object) e };
    AppHost.GetRuntime().InvokeAction(AppHost.GetContext(), "H,.D;_ns55", objArray);
  }
}
