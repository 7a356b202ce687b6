/*
 * A user control that loads the records of the current kind for one owner from a database into an
 * image list box. It keeps four parallel ArrayLists (file names, values, lock flags, ids) aligned
 * by index with the list items. ReloadItems must run before the buttons do anything useful,
 * because every click handler indexes those lists by the list box's SelectedIndex. Choose, open
 * and edit store the selected file name, with the shared ValueConverter.StoredText suffix, and its
 * value, then raise their handler so the host can read both through the getters. Add opens
 * PageEditForm and reloads, while delete removes the database record and its file and then
 * reloads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MRG.Controls.UI;
using DevExpress.XtraEditors;

public sealed class ImageListEditor : UserControl
{
  private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.PanelControl buttonPanel;
  private DevExpress.XtraEditors.ImageListBoxControl itemList;
  private DevExpress.Utils.ImageCollection itemImages;
	private DevExpress.XtraEditors.SimpleButton openButton;
	private DevExpress.XtraEditors.SimpleButton editButton;
  private DevExpress.XtraEditors.SimpleButton exitButton;
  private DevExpress.XtraEditors.SimpleButton chooseButton;
  private DevExpress.XtraEditors.SimpleButton deleteButton;
  private DevExpress.XtraEditors.SimpleButton addButton;
  
  
/*
//----------------------------- FIELDS START ----------------------------- //
*/
  private EventHandler chosenHandler;
  /// <summary>
  /// The handler fields are plain delegates combined by the Add/Remove methods, and each click
  /// handler invokes its own delegate only when it is non-null.
  /// </summary>
  private EventHandler openedHandler;
  private EventHandler editedHandler;
  private EventHandler cancelledHandler;

  private string databasePath = string.Empty;
  private string selectedFolder = string.Empty;
  private string owner = string.Empty;
  private string statusText = string.Empty;
  /// <summary>
  /// Holds a file name plus the StoredText suffix and changes only when a button is clicked with an
  /// item selected, so it keeps its old value when nothing is selected.
  /// </summary>
  private string selectedFile = string.Empty;
  private string selectedValue = string.Empty;
  private string separator = string.Empty;
  
  /// <summary>
  /// This default comes from the string table and can be replaced by SetKind. The value is spliced
  /// into the ReloadItems query text and passed to PageEditForm and to the delete session.
  /// </summary>
  private string kind = StringTable.ains(1114673178);
  /// <summary>
  /// Set to one more than the number of rows loaded by the last ReloadItems, so 3 rows give 4.
  /// AddButton_Click passes it to the form as the new page number.
  /// </summary>
  private int nextNumber = 1;
  private bool editEnabled = true;
  private bool actionsEnabled = true;
  
  /// <summary>
  /// ReloadItems fills these lists and itemList.Items row by row, so index i in each refers to the
  /// same record. Any code that adds or removes items must keep all of them in step.
  /// </summary>
  ArrayList fileNames = new ArrayList();
  ArrayList values = new ArrayList();
  ArrayList ids = new ArrayList();
  /// <summary>
  /// Stores ints, and a value of 1 blocks deletion in DeleteButton_Click.
  /// </summary>
  ArrayList lockedFlags = new ArrayList();
/*
//------------------------------ FIELDS END ------------------------------ //
*/

/*
//--------------------- CONSTRUCTORS & DESTRUCTORS START ---------------------- //
*/
  public ImageListEditor()
  {
    // InitializeComponent creates the buttons, so the enabled flags can only be applied after it
    // has run.
    InitializeComponent();
    editButton.Enabled = editEnabled;
    addButton.Enabled = actionsEnabled;
    deleteButton.Enabled = actionsEnabled;
  }
/*
//---------------------- CONSTRUCTORS & DESTRUCTORS END ----------------------- //
*/

/*
//--------------------------- PUBLIC PROPERTIES START -------------------------- //
*/
  public void AddChosenHandler(EventHandler handler) { this.chosenHandler += handler; }
  public void RemoveChosenHandler(EventHandler handler) { this.chosenHandler -= handler; }
  public void AddOpenedHandler(EventHandler handler) { this.openedHandler += handler; }
  public void RemoveOpenedHandler(EventHandler handler) { this.openedHandler -= handler; }
  public void AddEditedHandler(EventHandler handler) { this.editedHandler += handler; }
  public void RemoveEditedHandler(EventHandler handler) { this.editedHandler -= handler; }
  public void AddCancelledHandler(EventHandler handler) { this.cancelledHandler += handler; }
  public void RemoveCancelledHandler(EventHandler handler) { this.cancelledHandler -= handler; }    

  public void SetEditEnabled(bool enabled) { 
    editEnabled = enabled;
    editButton.Enabled = editEnabled;
  }
  
  /// <summary>
  /// The getter reads back from the button, so a change made directly to editButton.Enabled
  /// overrides the stored flag.
  /// </summary>
  public bool GetEditEnabled() { 
    editEnabled = editButton.Enabled;
    return editEnabled;
  }


  public void SetActionsEnabled(bool enabled) { 
    actionsEnabled = enabled;
    addButton.Enabled = actionsEnabled;
    deleteButton.Enabled = actionsEnabled;
  }
  
  /// <summary>
  /// Only addButton is consulted here, although SetActionsEnabled sets both addButton and
  /// deleteButton.
  /// </summary>
  public bool GetActionsEnabled() { 
    actionsEnabled = addButton.Enabled;
    return actionsEnabled;
  }
  
  public void SetKind(string value) { this.kind = value; }
  public string GetKind() { return this.kind; }
  public void SetDatabasePath(string value) { this.databasePath = value; }
  public string GetDatabasePath() { return this.databasePath; }
  public void SetSelectedFolder(string value) { this.selectedFolder = value; }
  public string GetSelectedFolder() { return this.selectedFolder; }
  public void SetOwner(string value) { this.owner = value; }
  public string GetOwner() { return this.owner; }
  
  /// <summary>
  /// Also writes the shared ValueConverter.StoredText, which every ImageListEditor appends to
  /// file names; setting it here affects all of them.
  /// </summary>
  public void SetSeparator(string value) { 
    this.separator = value;
    ValueConverter.StoredText = separator;
  }
  
  /// <summary>
  /// Reads the shared static value, so it returns whatever any editor last set, not necessarily the
  /// value set on this instance.
  /// </summary>
  public string GetSeparator() { 
    separator = ValueConverter.StoredText;
    return this.separator;
  }

  public string GetStatusText() { return this.statusText; }
  /// <summary>
  /// Joins the folder and the selected file with a string-table separator. Before any selection has
  /// been made, the file part is empty.
  /// </summary>
  public string GetFullSelectedPath() { return this.selectedFolder + StringTable.ains(1114673164) + this.selectedFile; }
  public string GetSelectedValue() { return this.selectedValue; }
  
/*
//---------------------------- PUBLIC PROPERTIES END --------------------------- //
*/

/*
//-------------------------- PUBLIC METHOD DECLARATIONS START ------------------- //
*/
  public void ReloadItems()
  {
    // A new store is opened for each reload and closed at the end of the method.
    DataStore store = new DataStore(GetDatabasePath());
    store.Open();
    string query;

    System.Data.DataTable table = new System.Data.DataTable(StringTable.ains(1114673156));
    
    query = string.Empty;

    // The query text depends on the global posting mode. With any other mode the query stays empty
    // and is still passed to the store.
    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.afy) { 
      query = StringTable.ains(1114673202) + kind + StringTable.ains(1114673191);
    } else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.afw) { 
      query = StringTable.ains(1114673202) + kind + StringTable.ains(1114673282);
    }
    
    store.SetQuery(query);
    // The owner is bound as a query parameter, whereas kind is concatenated into the query text.
    store.AddParameter(StringTable.ains(1114673516), owner);
    store.Fill(StringTable.ains(1114673511), ref table);

    // All parallel lists and the visible items are cleared together before refilling, so that
    // their indexes stay aligned.
    fileNames.Clear();
    values.Clear();
    lockedFlags.Clear();
    ids.Clear();

    itemList.Items.Clear();
    
    // Starts at 1 and is incremented once per row, so an empty table leaves it at 1.
    nextNumber = 1;
    foreach(System.Data.DataRow row in table.Rows) { 
      // Image index 0 refers to the single image loaded into itemImages.
      itemList.Items.Add(ValueConverter.ToText(row[StringTable.ains(1114673425)]), 0);
      fileNames.Add(ValueConverter.ToText(row[StringTable.ains(1114673410)]));
      values.Add(ValueConverter.ToText(row[StringTable.ains(1114673457)]));
      lockedFlags.Add(ValueConverter.ToInt(row[StringTable.ains(1114673454)]));
      ids.Add(ValueConverter.ToInt(row[StringTable.ains(1114673627)]));
      nextNumber++;
    }//foreach
    table = null;
    store.Close();
    store = null;      
  }

/*
//-------------------- PUBLIC METHOD DECLARATIONS END -------------------------- //
*/

/*
//----------------------- PRIVATE METHOD DECLARATIONS START ------------------- //
*/
  private void SelectItem(string name)
  {
    // Compares each item's Value text with name and selects the first match. If nothing matches,
    // the current selection is left unchanged.
    int index = 0;
    
    foreach(object item in itemList.Items) { 
      if (((DevExpress.XtraEditors.Controls.ImageListBoxItem)item).Value.ToString().Equals(name)) {
        itemList.SelectedIndex = index;
        return;          
      }//if
      index++;
    }//foreach      
  }

  private void ChooseButton_Click(object sender, EventArgs e)
  {
    // With no selection, the previous selectedFile and selectedValue are kept and the handler is
    // still raised.
    int index = itemList.SelectedIndex;
    if (index != -1) { 
      selectedFile = fileNames[index].ToString() + ValueConverter.StoredText;
      selectedValue = values[index].ToString();
    }
    
    if (chosenHandler != null) {
      chosenHandler(sender, e);
    }
  }

  private void OpenButton_Click(object sender, EventArgs e)
  {
    int index = itemList.SelectedIndex;
    if (index != -1) { 
      selectedFile = fileNames[index].ToString() + ValueConverter.StoredText;
      selectedValue = values[index].ToString();
    }

    if (this.openedHandler != null) {
      this.openedHandler(sender, e);
    }
  }

  private void EditButton_Click(object sender, EventArgs e)
  {
    int index = itemList.SelectedIndex;
    if (index != -1) { 
      selectedFile = fileNames[index].ToString() + ValueConverter.StoredText;
      selectedValue = values[index].ToString();
    }
    if (this.editedHandler != null) {
      this.editedHandler(sender, e);
    }
  }

  private void AddButton_Click(object sender, EventArgs e)
  {
    // The form receives the database path, owner and folder, and nextNumber proposes the number
    // that follows the last loaded row.
    PageEditForm form = new PageEditForm(databasePath, owner, selectedFolder);
    form.SetPageNumber(nextNumber);
    form.SetPageKey(kind);

    // Only when the form returns 1 is the list reloaded and the item named by the form's result
    // selected.
    if (form.ShowAndGetResult() == 1) {
      ReloadItems();
      SelectItem(form.GetResultName());
    }      
  }

  private void DeleteButton_Click(object sender, EventArgs e)
  {
    int index = itemList.SelectedIndex;
    if (index == -1) {
      return;
    }
    
    // The lock flag and id are read at the same index as the list item, which depends on
    // ReloadItems keeping the lists aligned.
    int locked = System.Convert.ToInt32(lockedFlags[index]);
    DataStore store;
    
    string itemName;      
    int id = System.Convert.ToInt32(ids[index]);
    
    itemName = System.Convert.ToString(itemList.Items[index].Value);

    // Builds the path the same way as GetFullSelectedPath, but from this row rather than from
    // selectedFile.
    string filePath = selectedFolder + StringTable.ains(1114673164) + fileNames[index].ToString() + ValueConverter.StoredText;
    
    // Locked items are refused with a warning before any confirmation prompt or database work.
    if (locked == 1) {
      System.Windows.Forms.MessageBox.Show(StringTable.ains(1114673609) + itemName + StringTable.ains(1114673663), StringTable.ains(1114673905), 
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      return;
    }

    
    if (System.Windows.Forms.MessageBox.Show(StringTable.ains(1114673565) + itemName + StringTable.ains(1114673549), 
        StringTable.ains(1114673905), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
      return;
    }
    
    store = new DataStore(databasePath);
    store.Open();
    string errorText = string.Empty;
    
    // The delete session is opened for the current kind and limited by a where clause on the row's
    // id.
    store.Begin(DataStore.SessionOption.agf, kind);
    store.AddWhere(StringTable.ains(1114673627), StringTable.ains(1114673589), id, string.Empty);

    // The file is deleted only after Execute returns 0. On a nonzero result the error text is
    // shown and the file is left in place. If the file deletion throws, the record has already
    // been removed and the method returns without reloading.
    if (store.Execute(out errorText) == 0) {
      try {
        System.IO.File.Delete(filePath);     
      } catch (System.Exception exc) { 
        System.Windows.Forms.MessageBox.Show(StringTable.ains(1114673581) + exc.Message,
    StringTable.ains(1114676802), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
    } else {
      System.Windows.Forms.MessageBox.Show(StringTable.ains(1114676862) + errorText,
              StringTable.ains(1114676802), MessageBoxButtons.OK, MessageBoxIcon.Error);
      return;        
    }

    
    // After the reload the selection moves back one position, so deleting index 3 selects 2, and
    // deleting index 0 selects 0.
    ReloadItems();
    index--;
    if(index < 0) {
      index = 0;
    }
    itemList.SelectedIndex = index;

    store.Close();
    store = null;
  }    

  private void ExitButton_Click(object sender, EventArgs e)
  {
    if (this.cancelledHandler != null) {
      this.cancelledHandler(sender, e);
    }
  }    
  
/*
//----------- WINDOWS FORMS DESIGNER GENERATED CODE START ------------- //
*/    
  /// <summary> 
  // Clean up any resources being used.
  // </summary>
  protected override void Dispose(bool disposing)
  {
    // Disposes the components owned by the container, which includes itemImages.
    if(disposing && (components != null)) { 
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Component Designer generated code
  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
	this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageListEditor));
		this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
		this.addButton = new DevExpress.XtraEditors.SimpleButton();
		this.openButton = new DevExpress.XtraEditors.SimpleButton();
		this.editButton = new DevExpress.XtraEditors.SimpleButton();
		this.exitButton = new DevExpress.XtraEditors.SimpleButton();
		this.chooseButton = new DevExpress.XtraEditors.SimpleButton();
		this.itemList = new DevExpress.XtraEditors.ImageListBoxControl();
		this.itemImages = new DevExpress.Utils.ImageCollection(this.components);
		((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
		this.buttonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.itemList)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.itemImages)).BeginInit();
		this.SuspendLayout();
		this.buttonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.buttonPanel.Appearance.Options.UseBackColor = true;
		this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.buttonPanel.Controls.Add(this.deleteButton);
		this.buttonPanel.Controls.Add(this.addButton);
		this.buttonPanel.Controls.Add(this.openButton);
		this.buttonPanel.Controls.Add(this.editButton);
		this.buttonPanel.Controls.Add(this.exitButton);
		this.buttonPanel.Controls.Add(this.chooseButton);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.buttonPanel.Location = new System.Drawing.Point(202, 0);
		this.buttonPanel.Name = "icp1";
		this.buttonPanel.Size = new System.Drawing.Size(110, 246);
		this.buttonPanel.TabIndex = 1;
		this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
		this.deleteButton.Location = new System.Drawing.Point(13, 152);
		this.deleteButton.Name = "vqv";
		this.deleteButton.Size = new System.Drawing.Size(84, 30);
		this.deleteButton.TabIndex = 4;
		this.deleteButton.Text = "Изменить";
		this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
		this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
		this.addButton.Location = new System.Drawing.Point(13, 119);
		this.addButton.Name = "vqw";
		this.addButton.Size = new System.Drawing.Size(84, 30);
		this.addButton.TabIndex = 3;
		this.addButton.Text = "Другое ";
		this.addButton.Click += new System.EventHandler(this.AddButton_Click);
		this.openButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
		this.openButton.Location = new System.Drawing.Point(13, 41);
		this.openButton.Name = "vqx";
		this.openButton.Size = new System.Drawing.Size(84, 30);
		this.openButton.TabIndex = 1;
		this.openButton.Text = "#дел";
		this.openButton.Click += new System.EventHandler(this.OpenButton_Click);
		this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
		this.editButton.Location = new System.Drawing.Point(13, 74);
		this.editButton.Name = "vqy";
		this.editButton.Size = new System.Drawing.Size(84, 30);
		this.editButton.TabIndex = 2;
		this.editButton.Text = "Выбор";
		this.editButton.Click += new System.EventHandler(this.EditButton_Click);
		this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.exitButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
		this.exitButton.Location = new System.Drawing.Point(13, 207);
		this.exitButton.Name = "icp4";
		this.exitButton.Size = new System.Drawing.Size(84, 30);
		this.exitButton.TabIndex = 5;
		this.exitButton.Text = "Выход";
		this.exitButton.Click += new System.EventHandler(this.ExitButton_Click);
		this.chooseButton.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
		this.chooseButton.Location = new System.Drawing.Point(13, 8);
		this.chooseButton.Name = "vqu";
		this.chooseButton.Size = new System.Drawing.Size(84, 30);
		this.chooseButton.TabIndex = 0;
		this.chooseButton.Text = "Новый";
		this.chooseButton.Click += new System.EventHandler(this.ChooseButton_Click);
		this.itemList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.itemList.ImageList = this.itemImages;
		this.itemList.Location = new System.Drawing.Point(0, 0);
		this.itemList.Name = "icp5";
		this.itemList.Size = new System.Drawing.Size(202, 246);
		this.itemList.TabIndex = 0;
		this.itemImages.ImageSize = new System.Drawing.Size(24, 24);
		this.itemImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("va.ImageStream")));
		this.itemImages.Images.SetKeyName(0, "smallfolder.png");
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.itemList);
		this.Controls.Add(this.buttonPanel);
		this.Name = "vqz";
		this.Size = new System.Drawing.Size(312, 246);
		((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
		this.buttonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.itemList)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.itemImages)).EndInit();
		this.ResumeLayout(false);
  }
  #endregion
/*
//----------- WINDOWS FORMS DESIGNER GENERATED CODE END --------------- //
*/    
}
