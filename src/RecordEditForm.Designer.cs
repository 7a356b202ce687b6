using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

public sealed partial class RecordEditForm : XtraForm
{
    private void InitializeComponent()
    {
        GridColumn firstIdColumn;
        GridColumn secondIdColumn;
        GridColumn thirdIdColumn;
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordEditForm));

        mainTabControl = new XtraTabControl();
        informationTab = new XtraTabPage();
        mainScroller = new XtraScrollableControl();
        archivedCheck = new CheckEdit();
        reviewLabel = new LabelControl();
        shippingLabel = new LabelControl();
        taxLabel = new LabelControl();
        remarksText = new TextEdit();
        thirdPhoneLabel = new LabelControl();
        thirdPhoneEdit = new TextEdit();
        ajit = new TextEdit();
        branchCodeEdit = new TextEdit();
        codeEdit = new TextEdit();
        originalKeyEdit = new TextEdit();
        outcomeDepartmentLookup = new LookUpEdit();
        priceEdit = new TextEdit();
        priceModeEdit = new TextEdit();
        zoneLookup = new LookUpEdit();
        minimumEdit = new TextEdit();
        unitRepositoryCombo = new RepositoryItemComboBox();
        orderCountEdit = new TextEdit();
        commentLabel = new LabelControl();
        aliasEdit = new TextEdit();
        secondAliasEdit = new TextEdit();
        typeCaptionLabel = new LabelControl();
        typeCombo = new ComboBoxEdit();
        amountEdit3 = new TextEdit();
        categoryCombo = new ComboBoxEdit();
        countryLabel = new LabelControl();
        summaryLabel = new LabelControl();
        currencyCombo = new ComboBoxEdit();
        currencyLabel = new LabelControl();
        notesMemo = new MemoEdit();
        codeText = new TextEdit();
        titleLabel = new LabelControl();
        photoPanel = new Panel();
        photoEdit = new PictureEdit();
        photoBorderPanel = new Panel();
        photoLabel = new Label();
        uploadButton = new SimpleButton();
        clearPhotoButton = new SimpleButton();
        previewButton = new SimpleButton();
        sizeLabel = new LabelControl();
        secondComboEdit = new ComboBoxEdit();
        weightLabel = new LabelControl();
        originLookUp = new LookUpEdit();
        genderRadio = new RadioGroup();
        codeMirrorEdit = new TextEdit();
        phoneLabel = new LabelControl();
        registerOfficeEdit = new TextEdit();
        amountEdit = new TextEdit();
        discountLabel = new LabelControl();
        activeCheck = new CheckEdit();
        amountEdit2 = new TextEdit();
        limitLabel = new LabelControl();
        activeLabel = new LabelControl();
        notifyCheck = new CheckEdit();
        balanceEdit2 = new TextEdit();
        creditLabel = new LabelControl();
        addressLabel = new LabelControl();
        nameEdit = new TextEdit();
        nameLabel = new LabelControl();
        emailLabel = new LabelControl();
        emailEdit = new TextEdit();
        statusCombo = new ComboBoxEdit();
        priorityLabel = new LabelControl();
        categoryLabel = new LabelControl();
        categoryCombo2 = new ComboBoxEdit();
        cityLabel = new LabelControl();
        zipLabel = new LabelControl();
        approvedCheck = new CheckEdit();
        resetButton = new SimpleButton();
        modeRadioGroup = new RadioGroup();
        lowerScroller = new XtraScrollableControl();
        detailsTab = new XtraTabPage();
        mainSplitter = new SplitContainerControl();
        detailsGrid = new GridControl();
        detailsGridView = new GridView();
        detailIdColumn = new GridColumn();
        detailNameColumn = new GridColumn();
        detailQtyColumn = new GridColumn();
        detailNoteColumn = new GridColumn();
        detailAmountColumn = new GridColumn();
        rateEditor = new RepositoryItemTextEdit();
        unitColumn = new GridColumn();
        firstRepositoryCombo = new RepositoryItemComboBox();
        noticeTitleColumn = new GridColumn();
        weightEditor = new RepositoryItemTextEdit();
        noticeTextColumn = new GridColumn();
        addDetailButton = new SimpleButton();
        detailSplitter = new SplitContainerControl();
        logGrid = new GridControl();
        logGridView = new GridView();
        logDateColumn = new GridColumn();
        logUserColumn = new GridColumn();
        logOriginColumn = new GridColumn();
        logNameColumn = new GridColumn();
        logLevelColumn = new GridColumn();
        sizeEditor = new RepositoryItemTextEdit();
        logSourceColumn = new GridColumn();
        colorEditor = new RepositoryItemComboBox();
        logCodeColumn = new GridColumn();
        lengthEditor = new RepositoryItemTextEdit();
        logNoteColumn = new GridColumn();
        removeLinkButton = new SimpleButton();
        saveLinkButton = new SimpleButton();
        linkGrid = new GridControl();
        linkGridView = new GridView();
        linkIdColumn = new GridColumn();
        linkNameColumn = new GridColumn();
        linkTypeColumn = new GridColumn();
        linkCountColumn = new GridColumn();
        linkStateColumn = new GridColumn();
        linkTextEditor = new RepositoryItemTextEdit();
        linkDateColumn = new GridColumn();
        linkStatusEditor = new RepositoryItemComboBox();
        linkOwnerColumn = new GridColumn();
        linkNoteEditor = new RepositoryItemTextEdit();
        linkFlagColumn = new GridColumn();
        noticeFooter = new Panel();
        accountPanel = new Panel();
        lockedCheck = new CheckEdit();
        debtEdit = new TextEdit();
        debtLabel = new LabelControl();
        balanceEdit = new TextEdit();
        balanceLabel = new LabelControl();
        spacerPanel = new Panel();
        headerPanel = new Panel();
        modificationLabel = new LabelControl();
        generalTab = new XtraTabPage();
        itemsGrid = new GridControl();
        itemsGridView = new GridView();
        currentMarkColumn = new GridColumn();
        categoryColumn = new GridColumn();
        statusColumn = new GridColumn();
        nameColumn = new GridColumn();
        statusEditor = new RepositoryItemComboBox();
        codeColumn = new GridColumn();
        nameEditor = new RepositoryItemTextEdit();
        quantityColumn = new GridColumn();
        codeEditor = new RepositoryItemTextEdit();
        priceColumn = new GridColumn();
        priceEditor = new RepositoryItemTextEdit();
        secondDebtColumn = new GridColumn();
        quantityEditor = new RepositoryItemTextEdit();
        noteColumn = new GridColumn();
        totalEditor = new RepositoryItemTextEdit();
        footerPanel = new PanelControl();
        removeButton = new SimpleButton();
        exportButton = new SimpleButton();
        historyTab = new XtraTabPage();
        categoryLabel2 = new Label();
        branchLookup = new LookUpEdit();
        supplierLabel = new Label();
        codeLabel = new Label();
        groupLabel = new Label();
        regionLookup = new LookUpEdit();
        modifiedBranchLookup = new LookUpEdit();
        warehouseLabel = new Label();
        shipperLabel = new Label();
        addedUserLabel = new Label();
        departmentLookUp = new LookUpEdit();
        addedUserCaptionLabel = new Label();
        stationLookup = new LookUpEdit();
        managerLabel = new Label();
        typeLabel = new Label();
        addedRegionLabel = new Label();
        regionLabel = new Label();
        areaLookup = new LookUpEdit();
        districtLookup = new LookUpEdit();
        cityLookup = new LookUpEdit();
        dateLabel = new Label();
        addedDateCaptionLabel = new Label();
        endLabel = new Label();
        ownerLabel = new Label();
        shippingTab = new XtraTabPage();
        carrierCombo = new ComboBoxEdit();
        carrierLabel = new LabelControl();
        deliveryLabel = new LabelControl();
        formulaCombo = new ComboBoxEdit();
        deliveryDateLabel = new LabelControl();
        notesLabel = new LabelControl();
        totalEdit = new TextEdit();
        freightLabel = new LabelControl();
        trackingLabel = new LabelControl();
        addressText = new TextEdit();
        topPanel = new PanelControl();
        deleteButton = new SimpleButton();
        contentPanel = new Panel();
        ignoreWarningsButton = new SimpleButton();
        closeButton = new SimpleButton();
        imageDialog = new OpenFileDialog();
        sheetGridView = new GridView();
        widthEditor = new RepositoryItemTextEdit();
        heightEditor = new RepositoryItemTextEdit();
        depthEditor = new RepositoryItemTextEdit();
        dayRepositoryCombo = new RepositoryItemComboBox();
        volumeEditor = new RepositoryItemTextEdit();
        massEditor = new RepositoryItemTextEdit();
        secondCodeRepositoryCombo = new RepositoryItemComboBox();
        firstIdColumn = new GridColumn();
        secondIdColumn = new GridColumn();
        thirdIdColumn = new GridColumn();
        ((ISupportInitialize)(mainTabControl)).BeginInit();
        mainTabControl.SuspendLayout();
        informationTab.SuspendLayout();
        mainScroller.SuspendLayout();
        ((ISupportInitialize)(archivedCheck.Properties)).BeginInit();
        ((ISupportInitialize)(remarksText.Properties)).BeginInit();
        ((ISupportInitialize)(thirdPhoneEdit.Properties)).BeginInit();
        ((ISupportInitialize)(orderCountEdit.Properties)).BeginInit();
        ((ISupportInitialize)(aliasEdit.Properties)).BeginInit();
        ((ISupportInitialize)(secondAliasEdit.Properties)).BeginInit();
        ((ISupportInitialize)(typeCombo.Properties)).BeginInit();
        ((ISupportInitialize)(amountEdit3.Properties)).BeginInit();
        ((ISupportInitialize)(categoryCombo.Properties)).BeginInit();
        ((ISupportInitialize)(currencyCombo.Properties)).BeginInit();
        ((ISupportInitialize)(notesMemo.Properties)).BeginInit();
        ((ISupportInitialize)(codeText.Properties)).BeginInit();
        photoPanel.SuspendLayout();
        ((ISupportInitialize)(photoEdit.Properties)).BeginInit();
        photoBorderPanel.SuspendLayout();
        ((ISupportInitialize)(secondComboEdit.Properties)).BeginInit();
        ((ISupportInitialize)(originLookUp.Properties)).BeginInit();
        ((ISupportInitialize)(genderRadio.Properties)).BeginInit();
        ((ISupportInitialize)(codeMirrorEdit.Properties)).BeginInit();
        ((ISupportInitialize)(registerOfficeEdit.Properties)).BeginInit();
        ((ISupportInitialize)(amountEdit.Properties)).BeginInit();
        ((ISupportInitialize)(activeCheck.Properties)).BeginInit();
        ((ISupportInitialize)(amountEdit2.Properties)).BeginInit();
        ((ISupportInitialize)(notifyCheck.Properties)).BeginInit();
        ((ISupportInitialize)(balanceEdit2.Properties)).BeginInit();
        ((ISupportInitialize)(nameEdit.Properties)).BeginInit();
        ((ISupportInitialize)(emailEdit.Properties)).BeginInit();
        ((ISupportInitialize)(statusCombo.Properties)).BeginInit();
        ((ISupportInitialize)(categoryCombo2.Properties)).BeginInit();
        ((ISupportInitialize)(approvedCheck.Properties)).BeginInit();
        ((ISupportInitialize)(modeRadioGroup.Properties)).BeginInit();
        detailsTab.SuspendLayout();
        ((ISupportInitialize)(mainSplitter)).BeginInit();
        mainSplitter.SuspendLayout();
        ((ISupportInitialize)(detailsGrid)).BeginInit();
        ((ISupportInitialize)(detailsGridView)).BeginInit();
        ((ISupportInitialize)(rateEditor)).BeginInit();
        ((ISupportInitialize)(firstRepositoryCombo)).BeginInit();
        ((ISupportInitialize)(weightEditor)).BeginInit();
        ((ISupportInitialize)(detailSplitter)).BeginInit();
        detailSplitter.SuspendLayout();
        ((ISupportInitialize)(logGrid)).BeginInit();
        ((ISupportInitialize)(logGridView)).BeginInit();
        ((ISupportInitialize)(sizeEditor)).BeginInit();
        ((ISupportInitialize)(colorEditor)).BeginInit();
        ((ISupportInitialize)(lengthEditor)).BeginInit();
        ((ISupportInitialize)(linkGrid)).BeginInit();
        ((ISupportInitialize)(linkGridView)).BeginInit();
        ((ISupportInitialize)(linkTextEditor)).BeginInit();
        ((ISupportInitialize)(linkStatusEditor)).BeginInit();
        ((ISupportInitialize)(linkNoteEditor)).BeginInit();
        noticeFooter.SuspendLayout();
        accountPanel.SuspendLayout();
        ((ISupportInitialize)(lockedCheck.Properties)).BeginInit();
        ((ISupportInitialize)(debtEdit.Properties)).BeginInit();
        ((ISupportInitialize)(balanceEdit.Properties)).BeginInit();
        headerPanel.SuspendLayout();
        generalTab.SuspendLayout();
        ((ISupportInitialize)(itemsGrid)).BeginInit();
        ((ISupportInitialize)(itemsGridView)).BeginInit();
        ((ISupportInitialize)(statusEditor)).BeginInit();
        ((ISupportInitialize)(nameEditor)).BeginInit();
        ((ISupportInitialize)(codeEditor)).BeginInit();
        ((ISupportInitialize)(priceEditor)).BeginInit();
        ((ISupportInitialize)(quantityEditor)).BeginInit();
        ((ISupportInitialize)(totalEditor)).BeginInit();
        ((ISupportInitialize)(footerPanel)).BeginInit();
        footerPanel.SuspendLayout();
        historyTab.SuspendLayout();
        ((ISupportInitialize)(branchLookup.Properties)).BeginInit();
        ((ISupportInitialize)(regionLookup.Properties)).BeginInit();
        ((ISupportInitialize)(modifiedBranchLookup.Properties)).BeginInit();
        ((ISupportInitialize)(departmentLookUp.Properties)).BeginInit();
        ((ISupportInitialize)(stationLookup.Properties)).BeginInit();
        ((ISupportInitialize)(areaLookup.Properties)).BeginInit();
        ((ISupportInitialize)(districtLookup.Properties)).BeginInit();
        ((ISupportInitialize)(cityLookup.Properties)).BeginInit();
        shippingTab.SuspendLayout();
        ((ISupportInitialize)(carrierCombo.Properties)).BeginInit();
        ((ISupportInitialize)(formulaCombo.Properties)).BeginInit();
        ((ISupportInitialize)(totalEdit.Properties)).BeginInit();
        ((ISupportInitialize)(addressText.Properties)).BeginInit();
        ((ISupportInitialize)(topPanel)).BeginInit();
        topPanel.SuspendLayout();
        contentPanel.SuspendLayout();
        ((ISupportInitialize)(sheetGridView)).BeginInit();
        ((ISupportInitialize)(widthEditor)).BeginInit();
        ((ISupportInitialize)(heightEditor)).BeginInit();
        ((ISupportInitialize)(depthEditor)).BeginInit();
        ((ISupportInitialize)(dayRepositoryCombo)).BeginInit();
        ((ISupportInitialize)(volumeEditor)).BeginInit();
        ((ISupportInitialize)(massEditor)).BeginInit();
        ((ISupportInitialize)(secondCodeRepositoryCombo)).BeginInit();
        SuspendLayout();

        firstIdColumn.AppearanceHeader.Options.UseTextOptions = true;
        firstIdColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        firstIdColumn.Caption = "#";
        firstIdColumn.FieldName = "ID";
        firstIdColumn.Name = "TextID";
        firstIdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        firstIdColumn.OptionsFilter.AllowAutoFilter = false;
        firstIdColumn.OptionsFilter.AllowFilter = false;
        firstIdColumn.Visible = true;
        firstIdColumn.VisibleIndex = 0;
        firstIdColumn.Width = 63;

        secondIdColumn.AppearanceHeader.Options.UseTextOptions = true;
        secondIdColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        secondIdColumn.Caption = "#";
        secondIdColumn.FieldName = "ID";
        secondIdColumn.Name = "ValueID";
        secondIdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        secondIdColumn.OptionsFilter.AllowAutoFilter = false;
        secondIdColumn.OptionsFilter.AllowFilter = false;
        secondIdColumn.Visible = true;
        secondIdColumn.VisibleIndex = 0;
        secondIdColumn.Width = 63;

        thirdIdColumn.AppearanceHeader.Options.UseTextOptions = true;
        thirdIdColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        thirdIdColumn.Caption = "#";
        thirdIdColumn.FieldName = "ID";
        thirdIdColumn.Name = "TextID";
        thirdIdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        thirdIdColumn.OptionsFilter.AllowAutoFilter = false;
        thirdIdColumn.OptionsFilter.AllowFilter = false;
        thirdIdColumn.Visible = true;
        thirdIdColumn.VisibleIndex = 0;
        thirdIdColumn.Width = 63;

        // 
        // mainTabControl
        // 
        mainTabControl.AppearancePage.Header.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        mainTabControl.AppearancePage.Header.Options.UseFont = true;
        mainTabControl.AppearancePage.HeaderActive.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        mainTabControl.AppearancePage.HeaderActive.Options.UseFont = true;
        mainTabControl.Dock = DockStyle.Fill;
        mainTabControl.HeaderLocation = TabHeaderLocation.Top;
        mainTabControl.HeaderOrientation = TabOrientation.Horizontal;
        mainTabControl.Location = new Point(0, 0);
        mainTabControl.Name = "themeManager";
        mainTabControl.SelectedTabPage = informationTab;
        mainTabControl.ShowHeaderFocus = DefaultBoolean.True;
        mainTabControl.ShowTabHeader = DefaultBoolean.True;
        mainTabControl.Size = new Size(862, 559);
        mainTabControl.TabIndex = 0;
        mainTabControl.TabPages.AddRange(new[] { informationTab, detailsTab, generalTab, historyTab, shippingTab });
        // 
        // informationTab
        // 
        informationTab.Controls.Add(mainScroller);
        informationTab.Controls.Add(lowerScroller);
        informationTab.Name = "Information";
        informationTab.Size = new Size(713, 553);
        informationTab.Text = "Information";
        // 
        // mainScroller
        // 
        mainScroller.Controls.Add(archivedCheck);
        mainScroller.Controls.Add(reviewLabel);
        mainScroller.Controls.Add(shippingLabel);
        mainScroller.Controls.Add(taxLabel);
        mainScroller.Controls.Add(remarksText);
        mainScroller.Controls.Add(thirdPhoneLabel);
        mainScroller.Controls.Add(thirdPhoneEdit);
        mainScroller.Controls.Add(orderCountEdit);
        mainScroller.Controls.Add(commentLabel);
        mainScroller.Controls.Add(aliasEdit);
        mainScroller.Controls.Add(secondAliasEdit);
        mainScroller.Controls.Add(typeCaptionLabel);
        mainScroller.Controls.Add(typeCombo);
        mainScroller.Controls.Add(amountEdit3);
        mainScroller.Controls.Add(categoryCombo);
        mainScroller.Controls.Add(countryLabel);
        mainScroller.Controls.Add(summaryLabel);
        mainScroller.Controls.Add(currencyCombo);
        mainScroller.Controls.Add(currencyLabel);
        mainScroller.Controls.Add(notesMemo);
        mainScroller.Controls.Add(codeText);
        mainScroller.Controls.Add(titleLabel);
        mainScroller.Controls.Add(photoPanel);
        mainScroller.Controls.Add(previewButton);
        mainScroller.Controls.Add(sizeLabel);
        mainScroller.Controls.Add(secondComboEdit);
        mainScroller.Controls.Add(weightLabel);
        mainScroller.Controls.Add(originLookUp);
        mainScroller.Controls.Add(genderRadio);
        mainScroller.Controls.Add(codeMirrorEdit);
        mainScroller.Controls.Add(phoneLabel);
        mainScroller.Controls.Add(registerOfficeEdit);
        mainScroller.Controls.Add(amountEdit);
        mainScroller.Controls.Add(discountLabel);
        mainScroller.Controls.Add(activeCheck);
        mainScroller.Controls.Add(amountEdit2);
        mainScroller.Controls.Add(limitLabel);
        mainScroller.Controls.Add(activeLabel);
        mainScroller.Controls.Add(notifyCheck);
        mainScroller.Controls.Add(balanceEdit2);
        mainScroller.Controls.Add(creditLabel);
        mainScroller.Controls.Add(addressLabel);
        mainScroller.Controls.Add(nameEdit);
        mainScroller.Controls.Add(nameLabel);
        mainScroller.Controls.Add(emailLabel);
        mainScroller.Controls.Add(emailEdit);
        mainScroller.Controls.Add(statusCombo);
        mainScroller.Controls.Add(priorityLabel);
        mainScroller.Controls.Add(categoryLabel);
        mainScroller.Controls.Add(categoryCombo2);
        mainScroller.Controls.Add(cityLabel);
        mainScroller.Controls.Add(zipLabel);
        mainScroller.Controls.Add(approvedCheck);
        mainScroller.Controls.Add(resetButton);
        mainScroller.Controls.Add(modeRadioGroup);
        mainScroller.Controls.Add(ajit);
        mainScroller.Controls.Add(branchCodeEdit);
        mainScroller.Controls.Add(codeEdit);
        mainScroller.Controls.Add(originalKeyEdit);
        mainScroller.Controls.Add(outcomeDepartmentLookup);
        mainScroller.Controls.Add(priceEdit);
        mainScroller.Controls.Add(priceModeEdit);
        mainScroller.Controls.Add(zoneLookup);
        mainScroller.Controls.Add(minimumEdit);
        mainScroller.Dock = DockStyle.Fill;
        mainScroller.FireScrollEventOnMouseWheel = true;
        mainScroller.Location = new Point(0, 0);
        mainScroller.Name = "Information_Scroll";
        mainScroller.Size = new Size(713, 553);
        mainScroller.TabIndex = 0;
        // 
        // ajit
        // 
        ajit.Location = new Point(560, 20);
        ajit.Name = "ajit";
        ajit.Size = new Size(113, 20);
        ajit.TabIndex = 200;
        // 
        // branchCodeEdit
        // 
        branchCodeEdit.Location = new Point(560, 46);
        branchCodeEdit.Name = "branchCodeEdit";
        branchCodeEdit.Size = new Size(113, 20);
        branchCodeEdit.TabIndex = 201;
        // 
        // codeEdit
        // 
        codeEdit.Location = new Point(560, 72);
        codeEdit.Name = "codeEdit";
        codeEdit.Size = new Size(113, 20);
        codeEdit.TabIndex = 202;
        // 
        // originalKeyEdit
        // 
        originalKeyEdit.Location = new Point(560, 98);
        originalKeyEdit.Name = "originalKeyEdit";
        originalKeyEdit.Size = new Size(113, 20);
        originalKeyEdit.TabIndex = 203;
        // 
        // outcomeDepartmentLookup
        // 
        outcomeDepartmentLookup.Location = new Point(560, 124);
        outcomeDepartmentLookup.Name = "outcomeDepartmentLookup";
        outcomeDepartmentLookup.Size = new Size(113, 20);
        outcomeDepartmentLookup.TabIndex = 204;
        // 
        // priceEdit
        // 
        priceEdit.Location = new Point(560, 150);
        priceEdit.Name = "priceEdit";
        priceEdit.Size = new Size(113, 20);
        priceEdit.TabIndex = 205;
        // 
        // priceModeEdit
        // 
        priceModeEdit.Location = new Point(560, 176);
        priceModeEdit.Name = "priceModeEdit";
        priceModeEdit.Size = new Size(113, 20);
        priceModeEdit.TabIndex = 206;
        // 
        // zoneLookup
        // 
        zoneLookup.Location = new Point(560, 202);
        zoneLookup.Name = "zoneLookup";
        zoneLookup.Size = new Size(113, 20);
        zoneLookup.TabIndex = 207;
        // 
        // minimumEdit
        // 
        minimumEdit.Location = new Point(560, 228);
        minimumEdit.Name = "minimumEdit";
        minimumEdit.Size = new Size(113, 20);
        minimumEdit.TabIndex = 208;
        // 
        // unitRepositoryCombo
        // 
        unitRepositoryCombo.AutoHeight = false;
        unitRepositoryCombo.Name = "unitRepositoryCombo";
        // 
        // archivedCheck
        // 
        archivedCheck.Location = new Point(98, 473);
        archivedCheck.Name = "chkIs_ONE";
        archivedCheck.Properties.Caption = "  Exclude from consumption (ONE)";
        archivedCheck.Size = new Size(152, 19);
        archivedCheck.TabIndex = 317;
        archivedCheck.Visible = false;
        archivedCheck.CheckedChanged += new EventHandler(RefreshOnEditChangeJ);
        // 
        // reviewLabel
        // 
        reviewLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        reviewLabel.AutoSizeMode = LabelAutoSizeMode.None;
        reviewLabel.Location = new Point(14, 505);
        reviewLabel.Name = "tinDeleteEdit";
        reviewLabel.Size = new Size(77, 13);
        reviewLabel.TabIndex = 55;
        reviewLabel.Text = "Del./edit rights:";
        // 
        // shippingLabel
        // 
        shippingLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        shippingLabel.AutoSizeMode = LabelAutoSizeMode.None;
        shippingLabel.Location = new Point(14, 328);
        shippingLabel.Name = "cornerLabel";
        shippingLabel.Size = new Size(77, 13);
        shippingLabel.TabIndex = 38;
        shippingLabel.Text = "Pharmacy:";
        // 
        // taxLabel
        // 
        taxLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        taxLabel.AutoSizeMode = LabelAutoSizeMode.None;
        taxLabel.Location = new Point(14, 303);
        taxLabel.Name = "monthlyPourLimit";
        taxLabel.Size = new Size(77, 13);
        taxLabel.TabIndex = 35;
        taxLabel.Text = "Monthly deal limit:";
        // 
        // remarksText
        // 
        remarksText.EditValue = 0m;
        remarksText.Location = new Point(99, 273);
        remarksText.Name = "DataGridViewTextBoxColumn1";
        remarksText.Properties.Appearance.Options.UseTextOptions = true;
        remarksText.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        remarksText.Properties.DisplayFormat.FormatString = "n2";
        remarksText.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        remarksText.Properties.LookAndFeel.SkinName = "Money Twins";
        remarksText.Properties.Mask.EditMask = "n2";
        remarksText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        remarksText.Size = new Size(87, 20);
        remarksText.TabIndex = 30;
        remarksText.EditValueChanged += new EventHandler(HandleMarginAbsChanged);
        // 
        // thirdPhoneLabel
        // 
        thirdPhoneLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        thirdPhoneLabel.AutoSizeMode = LabelAutoSizeMode.None;
        thirdPhoneLabel.Location = new Point(217, 249);
        thirdPhoneLabel.Name = "URLLabel";
        thirdPhoneLabel.Size = new Size(81, 13);
        thirdPhoneLabel.TabIndex = 23;
        thirdPhoneLabel.Text = "Third phone no.:";
        // 
        // thirdPhoneEdit
        // 
        thirdPhoneEdit.EditValue = 0m;
        thirdPhoneEdit.Location = new Point(304, 246);
        thirdPhoneEdit.Name = "DataGridView_ColumnEndDate";
        thirdPhoneEdit.Properties.Appearance.Options.UseTextOptions = true;
        thirdPhoneEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        thirdPhoneEdit.Properties.DisplayFormat.FormatString = "n2";
        thirdPhoneEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        thirdPhoneEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        thirdPhoneEdit.Properties.Mask.EditMask = "n2";
        thirdPhoneEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        thirdPhoneEdit.Size = new Size(113, 20);
        thirdPhoneEdit.TabIndex = 24;
        thirdPhoneEdit.EditValueChanged += new EventHandler(NormalizeRate);
        // 
        // orderCountEdit
        // 
        orderCountEdit.EditValue = 0m;
        orderCountEdit.Location = new Point(304, 222);
        orderCountEdit.Name = "DataGridView_ColumnStateCode";
        orderCountEdit.Properties.Appearance.Options.UseTextOptions = true;
        orderCountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        orderCountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        orderCountEdit.Properties.Mask.EditMask = "n0";
        orderCountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        orderCountEdit.Size = new Size(113, 20);
        orderCountEdit.TabIndex = 20;
        orderCountEdit.EditValueChanged += new EventHandler(NormalizeQuantity);
        // 
        // commentLabel
        // 
        commentLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        commentLabel.AutoSizeMode = LabelAutoSizeMode.None;
        commentLabel.Location = new Point(216, 225);
        commentLabel.Name = "MRTFSSCCLabel";
        commentLabel.Size = new Size(81, 13);
        commentLabel.TabIndex = 19;
        commentLabel.Text = "Second phone no.:";
        // 
        // aliasEdit
        // 
        aliasEdit.Location = new Point(423, 270);
        aliasEdit.Name = "AddressTwoTextBox";
        aliasEdit.Properties.MaxLength = 100;
        aliasEdit.Size = new Size(98, 20);
        aliasEdit.TabIndex = 26;
        aliasEdit.Visible = false;
        // 
        // secondAliasEdit
        // 
        secondAliasEdit.Location = new Point(423, 247);
        secondAliasEdit.Name = "CityTextBox";
        secondAliasEdit.Properties.MaxLength = 100;
        secondAliasEdit.Size = new Size(98, 20);
        secondAliasEdit.TabIndex = 25;
        secondAliasEdit.Visible = false;
        // 
        // typeCaptionLabel
        // 
        typeCaptionLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        typeCaptionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        typeCaptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        typeCaptionLabel.Location = new Point(14, 354);
        typeCaptionLabel.Name = "URLLabel";
        typeCaptionLabel.Size = new Size(77, 13);
        typeCaptionLabel.TabIndex = 43;
        typeCaptionLabel.Text = "Pharmacy typo:";
        // 
        // typeCombo
        // 
        typeCombo.Location = new Point(99, 351);
        typeCombo.Name = "ComboBoxEdit1";
        typeCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        typeCombo.Size = new Size(126, 20);
        typeCombo.TabIndex = 44;
        typeCombo.SelectedIndexChanged += new EventHandler(HandleRecalc);
        // 
        // amountEdit3
        // 
        amountEdit3.EditValue = 0m;
        amountEdit3.Location = new Point(291, 351);
        amountEdit3.Name = "GLnbTextBox";
        amountEdit3.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        amountEdit3.Properties.DisplayFormat.FormatString = "n0";
        amountEdit3.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        amountEdit3.Properties.Mask.EditMask = "n0";
        amountEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit3.Size = new Size(126, 20);
        amountEdit3.TabIndex = 46;
        amountEdit3.EditValueChanged += new EventHandler(NormalizeAmount);
        // 
        // categoryCombo
        // 
        categoryCombo.Location = new Point(304, 198);
        categoryCombo.Name = "TownTextBox";
        categoryCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        categoryCombo.Properties.LookAndFeel.SkinName = "Money Twins";
        categoryCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        categoryCombo.Size = new Size(113, 20);
        categoryCombo.TabIndex = 15;
        categoryCombo.SelectedIndexChanged += new EventHandler(RefreshOnEditChangeH);
        categoryCombo.EditValueChanged += new EventHandler(ValidateCodeEdit);
        categoryCombo.Enter += new EventHandler(LoadCodeCombo);
        // 
        // countryLabel
        // 
        countryLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        countryLabel.AutoSizeMode = LabelAutoSizeMode.None;
        countryLabel.Location = new Point(216, 201);
        countryLabel.Name = "TownLabel";
        countryLabel.Size = new Size(81, 13);
        countryLabel.TabIndex = 14;
        countryLabel.Text = "City/town/ward:";
        // 
        // summaryLabel
        // 
        summaryLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        summaryLabel.AutoSizeMode = LabelAutoSizeMode.None;
        summaryLabel.Location = new Point(13, 15);
        summaryLabel.Name = "DataGridView_ColumnCode";
        summaryLabel.Size = new Size(81, 13);
        summaryLabel.TabIndex = 0;
        summaryLabel.Text = "Group *:";
        // 
        // currencyCombo
        // 
        currencyCombo.Location = new Point(99, 198);
        currencyCombo.Name = "TaxOfficeComboBox";
        currencyCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        currencyCombo.Properties.LookAndFeel.SkinName = "Money Twins";
        currencyCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        currencyCombo.Size = new Size(109, 20);
        currencyCombo.TabIndex = 13;
        // 
        // currencyLabel
        // 
        currencyLabel.Appearance.ForeColor = Color.Red;
        currencyLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        currencyLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        currencyLabel.AutoSizeMode = LabelAutoSizeMode.None;
        currencyLabel.Location = new Point(423, 193);
        currencyLabel.Name = "firmLabel";
        currencyLabel.Size = new Size(169, 61);
        currencyLabel.TabIndex = 16;
        currencyLabel.Text = "Automatically generated if provided for pharmacy\'s supplier (including force).";
        // 
        // notesMemo
        // 
        notesMemo.Location = new Point(99, 377);
        notesMemo.Name = "CommentsTextBox";
        notesMemo.Properties.LookAndFeel.SkinName = "Money Twins";
        notesMemo.Size = new Size(317, 43);
        notesMemo.TabIndex = 48;
        notesMemo.EditValueChanged += new EventHandler(RefreshOnEditChangeF);
        // 
        // codeText
        // 
        codeText.Location = new Point(99, 222);
        codeText.Name = "RegistrationNoTextBox";
        codeText.Properties.LookAndFeel.SkinName = "Money Twins";
        codeText.Size = new Size(109, 20);
        codeText.TabIndex = 18;
        codeText.EditValueChanged += new EventHandler(RefreshOnEditChangeE);
        // 
        // titleLabel
        // 
        titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
        titleLabel.Location = new Point(14, 452);
        titleLabel.Name = "EmailLabel";
        titleLabel.Size = new Size(77, 13);
        titleLabel.TabIndex = 51;
        titleLabel.Text = "License plates:";
        // 
        // photoPanel
        // 
        photoPanel.Controls.Add(photoEdit);
        photoPanel.Controls.Add(photoBorderPanel);
        photoPanel.Location = new Point(99, 498);
        photoPanel.Name = "SignboardPanel";
        photoPanel.Size = new Size(383, 226);
        photoPanel.TabIndex = 315;
        // 
        // photoEdit
        // 
        photoEdit.Dock = DockStyle.Fill;
        photoEdit.Location = new Point(0, 0);
        photoEdit.Name = "SignboardPictureEditor";
        photoEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        photoEdit.Properties.NullText = "Doctor\'s sign";
        photoEdit.Properties.PictureAlignment = ContentAlignment.TopLeft;
        photoEdit.Size = new Size(233, 226);
        photoEdit.TabIndex = 0;
        // 
        // photoBorderPanel
        // 
        photoBorderPanel.Controls.Add(photoLabel);
        photoBorderPanel.Controls.Add(uploadButton);
        photoBorderPanel.Controls.Add(clearPhotoButton);
        photoBorderPanel.Dock = DockStyle.Right;
        photoBorderPanel.Location = new Point(233, 0);
        photoBorderPanel.Name = "SignboardButtonsPanel";
        photoBorderPanel.Size = new Size(150, 226);
        photoBorderPanel.TabIndex = 1;
        // 
        // photoLabel
        // 
        photoLabel.BackColor = Color.Transparent;
        photoLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        photoLabel.Location = new Point(6, 73);
        photoLabel.Name = "Label2";
        photoLabel.Size = new Size(141, 144);
        photoLabel.TabIndex = 2;
        photoLabel.Text = "Note: Logo will be printed on consequences and amounts.";
        // 
        // uploadButton
        // 
        uploadButton.Image = (Image)resources.GetObject("SelectSignboardButton.Image");
        uploadButton.Location = new Point(6, 7);
        uploadButton.Name = "SelectSignboardButton";
        uploadButton.Size = new Size(78, 24);
        uploadButton.TabIndex = 0;
        uploadButton.Text = "Select";
        uploadButton.Click += new EventHandler(BrowseImage);
        // 
        // clearPhotoButton
        // 
        clearPhotoButton.Image = (Image)resources.GetObject("ClearelectSignboardButton.Image");
        clearPhotoButton.Location = new Point(6, 34);
        clearPhotoButton.Name = "ClearelectSignboardButton";
        clearPhotoButton.Size = new Size(78, 24);
        clearPhotoButton.TabIndex = 1;
        clearPhotoButton.Text = "Clear";
        clearPhotoButton.Click += new EventHandler(HandleClearImageClick);
        // 
        // previewButton
        // 
        previewButton.Image = (Image)resources.GetObject("GetAddressButton.Image");
        previewButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        previewButton.Location = new Point(214, 144);
        previewButton.Name = "GetAddressButton";
        previewButton.Size = new Size(25, 22);
        previewButton.TabIndex = 8;
        previewButton.Click += new EventHandler(HandleAddItemClick);
        // 
        // sizeLabel
        // 
        sizeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        sizeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        sizeLabel.Location = new Point(14, 430);
        sizeLabel.Name = "EmailLabel";
        sizeLabel.Size = new Size(77, 13);
        sizeLabel.TabIndex = 49;
        sizeLabel.Text = "Email address:";
        // 
        // secondComboEdit
        // 
        secondComboEdit.Location = new Point(99, 146);
        secondComboEdit.Name = "FederalGovernmentComboBox";
        secondComboEdit.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        secondComboEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        secondComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        secondComboEdit.Size = new Size(109, 20);
        secondComboEdit.TabIndex = 7;
        secondComboEdit.SelectedIndexChanged += new EventHandler(RefreshOnEditChangeC);
        secondComboEdit.Enter += new EventHandler(LoadSecondComboOnClick);
        // 
        // weightLabel
        // 
        weightLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        weightLabel.AutoSizeMode = LabelAutoSizeMode.None;
        weightLabel.Location = new Point(14, 101);
        weightLabel.Name = "LocaleLabel";
        weightLabel.Size = new Size(77, 13);
        weightLabel.TabIndex = 2;
        weightLabel.Text = "Name *:";
        // 
        // originLookUp
        // 
        originLookUp.Location = new Point(99, 325);
        originLookUp.Name = "TaxationComboBox";
        originLookUp.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        originLookUp.Properties.Columns.AddRange(new[] { new LookUpColumnInfo("ID", "ID"), new LookUpColumnInfo("Association", "Association") });
        originLookUp.Properties.DisplayMember = "Association";
        originLookUp.Properties.DropDownRows = 10;
        originLookUp.Properties.LookAndFeel.SkinName = "Money Twins";
        originLookUp.Properties.NullText = "";
        originLookUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        originLookUp.Properties.ValueMember = "ID";
        originLookUp.Size = new Size(126, 20);
        originLookUp.TabIndex = 39;
        originLookUp.EditValueChanged += new EventHandler(RefreshOnEditChangeL);
        // 
        // genderRadio
        // 
        genderRadio.EditValue = "Fisikal";
        genderRadio.Location = new Point(97, 426);
        genderRadio.Name = "CompanyTypeRadioButton";
        genderRadio.Properties.Appearance.BackColor = Color.Transparent;
        genderRadio.Properties.Appearance.Options.UseBackColor = true;
        genderRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        genderRadio.Properties.Columns = 2;
        genderRadio.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("Fisikal", "Physical"), new DevExpress.XtraEditors.Controls.RadioGroupItem("Ligjore", "Legal") });
        genderRadio.Properties.LookAndFeel.SkinName = "Money Twins";
        genderRadio.Size = new Size(320, 23);
        genderRadio.TabIndex = 50;
        genderRadio.SelectedIndexChanged += new EventHandler(RefreshOnEditChangeG);
        // 
        // codeMirrorEdit
        // 
        codeMirrorEdit.Enabled = false;
        codeMirrorEdit.Location = new Point(163, 299);
        codeMirrorEdit.Name = "LastNameTextBox";
        codeMirrorEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        codeMirrorEdit.Size = new Size(63, 20);
        codeMirrorEdit.TabIndex = 37;
        // 
        // phoneLabel
        // 
        phoneLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        phoneLabel.AutoSizeMode = LabelAutoSizeMode.None;
        phoneLabel.Location = new Point(14, 124);
        phoneLabel.Name = "CityLabel";
        phoneLabel.Size = new Size(77, 13);
        phoneLabel.TabIndex = 4;
        phoneLabel.Text = "Register office:";
        // 
        // registerOfficeEdit
        // 
        registerOfficeEdit.Location = new Point(99, 122);
        registerOfficeEdit.Name = "AdressTextBox";
        registerOfficeEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        registerOfficeEdit.Properties.MaxLength = 300;
        registerOfficeEdit.Size = new Size(318, 20);
        registerOfficeEdit.TabIndex = 5;
        registerOfficeEdit.EditValueChanged += new EventHandler(RefreshOnEditChangeB);
        // 
        // amountEdit
        // 
        amountEdit.EditValue = "PAK";
        amountEdit.Location = new Point(99, 299);
        amountEdit.Name = "PolicyNoTextBox";
        amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        amountEdit.Properties.DisplayFormat.FormatString = "n";
        amountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        amountEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        amountEdit.Properties.Mask.EditMask = "n0";
        amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit.Size = new Size(54, 20);
        amountEdit.TabIndex = 36;
        amountEdit.EditValueChanged += new EventHandler(AbsoluteAmountOnEditLeave);
        // 
        // discountLabel
        // 
        discountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        discountLabel.AutoSizeMode = LabelAutoSizeMode.None;
        discountLabel.Location = new Point(14, 147);
        discountLabel.Name = "FirstNameLabel";
        discountLabel.Size = new Size(77, 13);
        discountLabel.TabIndex = 6;
        discountLabel.Text = "State:";
        // 
        // activeCheck
        // 
        activeCheck.Location = new Point(98, 450);
        activeCheck.Name = "chkIs_BusinessCenter";
        activeCheck.Properties.Caption = "Other center";
        activeCheck.Properties.LookAndFeel.SkinName = "Money Twins";
        activeCheck.Size = new Size(94, 19);
        activeCheck.TabIndex = 52;
        activeCheck.CheckedChanged += new EventHandler(ValidateCheckBoxChange);
        // 
        // amountEdit2
        // 
        amountEdit2.EditValue = 0m;
        amountEdit2.Location = new Point(265, 273);
        amountEdit2.Name = "DoesRegisterOfficeIncludeAllOfBiHTextBox";
        amountEdit2.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        amountEdit2.Properties.DisplayFormat.FormatString = "n2";
        amountEdit2.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        amountEdit2.Properties.LookAndFeel.SkinName = "Money Twins";
        amountEdit2.Properties.Mask.EditMask = "n2";
        amountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit2.Size = new Size(47, 20);
        amountEdit2.TabIndex = 32;
        amountEdit2.EditValueChanged += new EventHandler(HandleMarginRecalc);
        // 
        // limitLabel
        // 
        limitLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        limitLabel.AutoSizeMode = LabelAutoSizeMode.None;
        limitLabel.Location = new Point(14, 201);
        limitLabel.Name = "TownLabel";
        limitLabel.Size = new Size(77, 13);
        limitLabel.TabIndex = 12;
        limitLabel.Text = "City/town/ward:";
        // 
        // activeLabel
        // 
        activeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        activeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        activeLabel.Location = new Point(196, 276);
        activeLabel.Name = "LabelControl4";
        activeLabel.Size = new Size(70, 13);
        activeLabel.TabIndex = 31;
        activeLabel.Text = "Concessions:";
        // 
        // notifyCheck
        // 
        notifyCheck.Location = new Point(191, 450);
        notifyCheck.Name = "chkIs_PublicLaw";
        notifyCheck.Properties.Caption = "Public institution";
        notifyCheck.Properties.LookAndFeel.SkinName = "Money Twins";
        notifyCheck.Size = new Size(135, 19);
        notifyCheck.TabIndex = 53;
        notifyCheck.CheckedChanged += new EventHandler(RefreshOnEditChangeI);
        // 
        // balanceEdit2
        // 
        balanceEdit2.EditValue = 0m;
        balanceEdit2.Location = new Point(330, 274);
        balanceEdit2.Name = "RoleLevelTextBox";
        balanceEdit2.Properties.Appearance.Options.UseTextOptions = true;
        balanceEdit2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        balanceEdit2.Properties.DisplayFormat.FormatString = "n0";
        balanceEdit2.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        balanceEdit2.Properties.LookAndFeel.SkinName = "Money Twins";
        balanceEdit2.Properties.Mask.EditMask = "n0";
        balanceEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        balanceEdit2.Size = new Size(87, 20);
        balanceEdit2.TabIndex = 34;
        balanceEdit2.EditValueChanged += new EventHandler(HandleSecondAbsChanged);
        // 
        // creditLabel
        // 
        creditLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        creditLabel.AutoSizeMode = LabelAutoSizeMode.None;
        creditLabel.Location = new Point(14, 225);
        creditLabel.Name = "SignboardBaCLabel";
        creditLabel.Size = new Size(77, 13);
        creditLabel.TabIndex = 17;
        creditLabel.Text = "Signature level:";
        // 
        // addressLabel
        // 
        addressLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        addressLabel.AutoSizeMode = LabelAutoSizeMode.None;
        addressLabel.Location = new Point(315, 277);
        addressLabel.Name = "ConsumerPriceIndexLabel";
        addressLabel.Size = new Size(11, 13);
        addressLabel.TabIndex = 33;
        addressLabel.Text = "kg.";
        // 
        // nameEdit
        // 
        nameEdit.Location = new Point(99, 98);
        nameEdit.Name = "MbTextBox";
        nameEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        nameEdit.Properties.MaxLength = 100;
        nameEdit.Size = new Size(177, 20);
        nameEdit.TabIndex = 3;
        nameEdit.EditValueChanged += new EventHandler(RefreshOnEditChangeA);
        // 
        // nameLabel
        // 
        nameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
        nameLabel.Location = new Point(14, 249);
        nameLabel.Name = "PolicyNoLabel";
        nameLabel.Size = new Size(77, 13);
        nameLabel.TabIndex = 27;
        nameLabel.Text = "Fax number:";
        // 
        // emailLabel
        // 
        emailLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        emailLabel.AutoSizeMode = LabelAutoSizeMode.None;
        emailLabel.Location = new Point(14, 382);
        emailLabel.Name = "LabelControl5";
        emailLabel.Size = new Size(77, 13);
        emailLabel.TabIndex = 47;
        emailLabel.Text = "Comments:";
        // 
        // emailEdit
        // 
        emailEdit.Location = new Point(99, 246);
        emailEdit.Name = "PhoneTextBox";
        emailEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        emailEdit.Properties.MaxLength = 100;
        emailEdit.Size = new Size(109, 20);
        emailEdit.TabIndex = 28;
        emailEdit.EditValueChanged += new EventHandler(RefreshOnEditChangeR);
        // 
        // statusCombo
        // 
        statusCombo.Location = new Point(551, 121);
        statusCombo.Name = "VarFix";
        statusCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        statusCombo.Properties.LookAndFeel.SkinName = "Money Twins";
        statusCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        statusCombo.Properties.ValidateOnEnterKey = true;
        statusCombo.Size = new Size(109, 20);
        statusCombo.TabIndex = 22;
        statusCombo.Visible = false;
        statusCombo.EditValueChanged += new EventHandler(RefreshOnEditChangeU);
        // 
        // priorityLabel
        // 
        priorityLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        priorityLabel.AutoSizeMode = LabelAutoSizeMode.None;
        priorityLabel.Location = new Point(14, 276);
        priorityLabel.Name = "FaxLabel";
        priorityLabel.Size = new Size(77, 13);
        priorityLabel.TabIndex = 29;
        priorityLabel.Text = "First phone no.:";
        // 
        // categoryLabel
        // 
        categoryLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        categoryLabel.AutoSizeMode = LabelAutoSizeMode.None;
        categoryLabel.Location = new Point(465, 124);
        categoryLabel.Name = "IndustryCurrentComboBox";
        categoryLabel.Size = new Size(77, 13);
        categoryLabel.TabIndex = 21;
        categoryLabel.Text = "Var:";
        categoryLabel.Visible = false;
        // 
        // categoryCombo2
        // 
        categoryCombo2.Location = new Point(99, 170);
        categoryCombo2.Name = "ComboBoxEdit1";
        categoryCombo2.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        categoryCombo2.Properties.LookAndFeel.SkinName = "Money Twins";
        categoryCombo2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        categoryCombo2.Size = new Size(109, 20);
        categoryCombo2.TabIndex = 10;
        categoryCombo2.SelectedIndexChanged += new EventHandler(RefreshOnEditChangeD);
        categoryCombo2.Enter += new EventHandler(LoadThirdComboOnClick);
        // 
        // cityLabel
        // 
        cityLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        cityLabel.AutoSizeMode = LabelAutoSizeMode.None;
        cityLabel.Location = new Point(246, 354);
        cityLabel.Name = "ManualEntryLabel";
        cityLabel.Size = new Size(35, 13);
        cityLabel.TabIndex = 45;
        cityLabel.Text = "SPU:";
        // 
        // zipLabel
        // 
        zipLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        zipLabel.AutoSizeMode = LabelAutoSizeMode.None;
        zipLabel.Location = new Point(14, 173);
        zipLabel.Name = "LabelControl1";
        zipLabel.Size = new Size(77, 13);
        zipLabel.TabIndex = 9;
        zipLabel.Text = "County *:";
        // 
        // approvedCheck
        // 
        approvedCheck.Location = new Point(353, 450);
        approvedCheck.Name = "IsTaxPayerCheckBox";
        approvedCheck.Properties.Caption = "Agency";
        approvedCheck.Properties.LookAndFeel.SkinName = "Money Twins";
        approvedCheck.Size = new Size(94, 19);
        approvedCheck.TabIndex = 54;
        approvedCheck.Visible = false;
        approvedCheck.CheckedChanged += new EventHandler(RefreshOnEditChangeV);
        // 
        // resetButton
        // 
        resetButton.Image = (Image)resources.GetObject("CityButton.Image");
        resetButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        resetButton.Location = new Point(214, 169);
        resetButton.Name = "CityButton";
        resetButton.Size = new Size(25, 22);
        resetButton.TabIndex = 11;
        resetButton.Click += new EventHandler(HandleAddPartnerClick);
        // 
        // modeRadioGroup
        // 
        modeRadioGroup.EditValue = "Advanced";
        modeRadioGroup.Location = new Point(101, 11);
        modeRadioGroup.Name = "ltCompanyTypeRadioGroup";
        modeRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
        modeRadioGroup.Properties.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        modeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        modeRadioGroup.Properties.Appearance.Options.UseFont = true;
        modeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        modeRadioGroup.Properties.Columns = 1;
        modeRadioGroup.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("Absolute", "Absolute"), new DevExpress.XtraEditors.Controls.RadioGroupItem("Advanced", "Intermediate"), new DevExpress.XtraEditors.Controls.RadioGroupItem("Basic", "Basic"), new DevExpress.XtraEditors.Controls.RadioGroupItem("Inventory", "Inventory"), new DevExpress.XtraEditors.Controls.RadioGroupItem("Logistics", "Logistics") });
        modeRadioGroup.Size = new Size(195, 89);
        modeRadioGroup.TabIndex = 1;
        modeRadioGroup.SelectedIndexChanged += new EventHandler(HandleReloadClick);
        // 
        // lowerScroller
        // 
        lowerScroller.Location = new Point(401, 375);
        lowerScroller.Name = "XtraScrollableControl1";
        lowerScroller.Size = new Size(135, 23);
        lowerScroller.TabIndex = 0;
        // 
        // detailsTab
        // 
        detailsTab.Controls.Add(mainSplitter);
        detailsTab.Controls.Add(noticeFooter);
        detailsTab.Controls.Add(spacerPanel);
        detailsTab.Controls.Add(headerPanel);
        detailsTab.Name = "Units";
        detailsTab.Size = new Size(713, 553);
        detailsTab.Text = "Packages";
        // 
        // mainSplitter
        // 
        mainSplitter.Dock = DockStyle.Fill;
        mainSplitter.Horizontal = false;
        mainSplitter.Location = new Point(0, 35);
        mainSplitter.Name = "SplitContainerControl1";
        mainSplitter.Panel1.Controls.Add(detailsGrid);
        mainSplitter.Panel1.Controls.Add(addDetailButton);
        mainSplitter.Panel1.Text = "Panel1";
        mainSplitter.Panel2.Controls.Add(detailSplitter);
        mainSplitter.Panel2.Text = "Panel2";
        mainSplitter.Size = new Size(713, 458);
        mainSplitter.SplitterPosition = 147;
        mainSplitter.TabIndex = 7;
        mainSplitter.Text = "SplitContainerControl1";
        // 
        // detailsGrid
        // 
        detailsGrid.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
        detailsGrid.Location = new Point(0, 0);
        detailsGrid.MainView = detailsGridView;
        detailsGrid.Name = "DataGridView1";
        detailsGrid.RepositoryItems.AddRange(new RepositoryItem[] { rateEditor, firstRepositoryCombo, weightEditor });
        detailsGrid.Size = new Size(608, 146);
        detailsGrid.TabIndex = 0;
        detailsGrid.ViewCollection.AddRange(new BaseView[] { detailsGridView });
        detailsGrid.Enter += new EventHandler(DisableKeyPreviewOnShown);
        detailsGrid.Leave += new EventHandler(EnableKeyPreviewAndRefresh);
        // 
        // detailsGridView
        // 
        detailsGridView.Columns.AddRange(new[] { detailIdColumn, detailNameColumn, detailQtyColumn, firstIdColumn, detailNoteColumn, detailAmountColumn, unitColumn, noticeTitleColumn, noticeTextColumn });
        detailsGridView.GridControl = detailsGrid;
        detailsGridView.Name = "SignboardGridView";
        detailsGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        detailsGridView.OptionsView.ShowGroupPanel = false;
        detailsGridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(ClampNegativeItemAmounts);
        detailsGridView.PopupMenuShowing += new PopupMenuShowingEventHandler(BlockPopupMenuB);
        detailsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(RefreshLookupOnSelectionChanged);
        detailsGridView.InitNewRow += new InitNewRowEventHandler(TrackNewRowState);
        detailsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnLineCellValueChanged);
        detailsGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnLineAmountChanged);
        detailsGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(OnLineInvalidRow);
        detailsGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(OnValidateLineRow);
        detailsGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(OnRowObjectChanged);
        detailsGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateMainGridValue);
        // 
        // detailIdColumn
        // 
        detailIdColumn.Caption = "â€º";
        detailIdColumn.FieldName = "Is_Current";
        detailIdColumn.Name = "DataGridViewTextBoxColumn7";
        detailIdColumn.Width = 26;
        // 
        // detailNameColumn
        // 
        detailNameColumn.Caption = "Sel.";
        detailNameColumn.FieldName = "Sel.";
        detailNameColumn.Name = "DataGridViewTextBoxColumn1";
        detailNameColumn.Width = 25;
        // 
        // detailQtyColumn
        // 
        detailQtyColumn.AppearanceHeader.Options.UseTextOptions = true;
        detailQtyColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        detailQtyColumn.Caption = "Org.";
        detailQtyColumn.FieldName = "Org.";
        detailQtyColumn.Name = "SignboardDataGridViewTextBoxColumn1";
        detailQtyColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        detailQtyColumn.OptionsFilter.AllowAutoFilter = false;
        detailQtyColumn.OptionsFilter.AllowFilter = false;
        detailQtyColumn.Width = 25;
        // 
        // detailNoteColumn
        // 
        detailNoteColumn.AppearanceHeader.Options.UseTextOptions = true;
        detailNoteColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        detailNoteColumn.Caption = "Drug";
        detailNoteColumn.FieldName = "TextID";
        detailNoteColumn.Name = "SignboardDataGridViewTextBoxColumn2";
        detailNoteColumn.OptionsColumn.AllowEdit = false;
        detailNoteColumn.OptionsColumn.AllowFocus = false;
        detailNoteColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        detailNoteColumn.OptionsColumn.ReadOnly = true;
        detailNoteColumn.OptionsFilter.AllowAutoFilter = false;
        detailNoteColumn.OptionsFilter.AllowFilter = false;
        detailNoteColumn.Visible = true;
        detailNoteColumn.VisibleIndex = 1;
        detailNoteColumn.Width = 150;
        // 
        // detailAmountColumn
        // 
        detailAmountColumn.AppearanceHeader.Options.UseTextOptions = true;
        detailAmountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        detailAmountColumn.Caption = "Amount";
        detailAmountColumn.ColumnEdit = rateEditor;
        detailAmountColumn.DisplayFormat.FormatString = "n0";
        detailAmountColumn.DisplayFormat.FormatType = FormatType.Numeric;
        detailAmountColumn.FieldName = "Amount";
        detailAmountColumn.Name = "SignboardDataGridViewTextBoxColumn3";
        detailAmountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        detailAmountColumn.OptionsFilter.AllowAutoFilter = false;
        detailAmountColumn.OptionsFilter.AllowFilter = false;
        detailAmountColumn.Visible = true;
        detailAmountColumn.VisibleIndex = 2;
        detailAmountColumn.Width = 56;
        // 
        // rateEditor
        // 
        rateEditor.AutoHeight = false;
        rateEditor.Mask.EditMask = "n0";
        rateEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        rateEditor.Name = "DataGridViewMaskedTextBoxColumn1";
        // 
        // unitColumn
        // 
        unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        unitColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        unitColumn.Caption = "Unit";
        unitColumn.ColumnEdit = firstRepositoryCombo;
        unitColumn.FieldName = "Unit";
        unitColumn.Name = "SignboardDataGridViewComboBoxColumn1";
        unitColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        unitColumn.OptionsFilter.AllowAutoFilter = false;
        unitColumn.OptionsFilter.AllowFilter = false;
        unitColumn.Visible = true;
        unitColumn.VisibleIndex = 3;
        unitColumn.Width = 59;
        // 
        // firstRepositoryCombo
        // 
        firstRepositoryCombo.AccessibleName = "";
        firstRepositoryCombo.AutoHeight = false;
        firstRepositoryCombo.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        firstRepositoryCombo.Name = "pnlComboBoxLocaleUnitMenu";
        // 
        // noticeTitleColumn
        // 
        noticeTitleColumn.AppearanceHeader.Options.UseTextOptions = true;
        noticeTitleColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        noticeTitleColumn.Caption = "Qty";
        noticeTitleColumn.ColumnEdit = weightEditor;
        noticeTitleColumn.FieldName = "Qty";
        noticeTitleColumn.Name = "SignboardDataGridViewTextBoxColumn4";
        noticeTitleColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        noticeTitleColumn.OptionsFilter.AllowAutoFilter = false;
        noticeTitleColumn.OptionsFilter.AllowFilter = false;
        noticeTitleColumn.Visible = true;
        noticeTitleColumn.VisibleIndex = 4;
        // 
        // weightEditor
        // 
        weightEditor.AutoHeight = false;
        weightEditor.Name = "DataGridViewTextBoxPriceColumn1";
        // 
        // noticeTextColumn
        // 
        noticeTextColumn.AppearanceHeader.Options.UseTextOptions = true;
        noticeTextColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        noticeTextColumn.Caption = "Price";
        noticeTextColumn.FieldName = "Price";
        noticeTextColumn.Name = "SignboardDataGridViewTextBoxColumn5";
        noticeTextColumn.OptionsColumn.AllowEdit = false;
        noticeTextColumn.OptionsColumn.AllowFocus = false;
        noticeTextColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        noticeTextColumn.OptionsColumn.ReadOnly = true;
        noticeTextColumn.OptionsFilter.AllowAutoFilter = false;
        noticeTextColumn.OptionsFilter.AllowFilter = false;
        noticeTextColumn.Visible = true;
        noticeTextColumn.VisibleIndex = 5;
        noticeTextColumn.Width = 80;
        // 
        // addDetailButton
        // 
        addDetailButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        addDetailButton.Image = (Image)resources.GetObject("SignboardDeleteButton.Image");
        addDetailButton.Location = new Point(614, 0);
        addDetailButton.Name = "SignboardDeleteButton";
        addDetailButton.Size = new Size(92, 27);
        addDetailButton.TabIndex = 1;
        addDetailButton.Text = "Delete item";
        addDetailButton.Click += new EventHandler(HandleDeleteLineClick);
        // 
        // detailSplitter
        // 
        detailSplitter.Dock = DockStyle.Fill;
        detailSplitter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
        detailSplitter.Horizontal = false;
        detailSplitter.Location = new Point(0, 0);
        detailSplitter.Name = "SplitContainerControl2";
        detailSplitter.Panel1.Controls.Add(logGrid);
        detailSplitter.Panel1.Controls.Add(removeLinkButton);
        detailSplitter.Panel1.Text = "Panel1";
        detailSplitter.Panel2.Controls.Add(saveLinkButton);
        detailSplitter.Panel2.Controls.Add(linkGrid);
        detailSplitter.Panel2.Text = "Panel2";
        detailSplitter.Size = new Size(713, 306);
        detailSplitter.SplitterPosition = 154;
        detailSplitter.TabIndex = 0;
        detailSplitter.Text = "SplitContainerControl2";
        // 
        // logGrid
        // 
        logGrid.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
        logGrid.Location = new Point(0, 0);
        logGrid.MainView = logGridView;
        logGrid.Name = "DataGridView2";
        logGrid.RepositoryItems.AddRange(new RepositoryItem[] { sizeEditor, colorEditor, lengthEditor });
        logGrid.Size = new Size(608, 153);
        logGrid.TabIndex = 6;
        logGrid.ViewCollection.AddRange(new BaseView[] { logGridView });
        logGrid.Enter += new EventHandler(DisableKeyPreviewOnEnterPanel);
        logGrid.Leave += new EventHandler(EnableKeyPreviewAndRefreshOnLeave);
        // 
        // logGridView
        // 
        logGridView.Columns.AddRange(new[] { logDateColumn, logUserColumn, logOriginColumn, thirdIdColumn, logNameColumn, logLevelColumn, logSourceColumn, logCodeColumn, logNoteColumn });
        logGridView.GridControl = logGrid;
        logGridView.Name = "GridView1";
        logGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        logGridView.OptionsView.ShowGroupPanel = false;
        logGridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(ClampNegativeStockAmounts);
        logGridView.PopupMenuShowing += new PopupMenuShowingEventHandler(BlockPopupMenuG);
        logGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(RefreshSecondLookupOnSelectionChanged);
        logGridView.InitNewRow += new InitNewRowEventHandler(TrackSecondNewRowState);
        logGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ApplyCellChangeRules);
        logGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(RecalculateAmountOnCellChange);
        logGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(IgnoreInvalidRowInFifthGrid);
        logGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateFirstGridRow);
        logGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(RefreshOnRowObjectEvent);
        logGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateSecondGridValue);
        // 
        // logDateColumn
        // 
        logDateColumn.Caption = "â€º";
        logDateColumn.FieldName = "Is_Current";
        logDateColumn.Name = "DataGridViewTextBoxColumn13";
        logDateColumn.Width = 26;
        // 
        // logUserColumn
        // 
        logUserColumn.Caption = "Sel.";
        logUserColumn.FieldName = "Sel.";
        logUserColumn.Name = "DataGridViewTextBoxColumn2";
        logUserColumn.Width = 25;
        // 
        // logOriginColumn
        // 
        logOriginColumn.AppearanceHeader.Options.UseTextOptions = true;
        logOriginColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        logOriginColumn.Caption = "Org.";
        logOriginColumn.FieldName = "Org.";
        logOriginColumn.Name = "DataGridViewTextBoxColumn3";
        logOriginColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        logOriginColumn.OptionsFilter.AllowAutoFilter = false;
        logOriginColumn.OptionsFilter.AllowFilter = false;
        logOriginColumn.Width = 25;
        // 
        // logNameColumn
        // 
        logNameColumn.AppearanceHeader.Options.UseTextOptions = true;
        logNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        logNameColumn.Caption = "Drug";
        logNameColumn.FieldName = "TextID";
        logNameColumn.Name = "DataGridViewTextBoxColumn5";
        logNameColumn.OptionsColumn.AllowEdit = false;
        logNameColumn.OptionsColumn.AllowFocus = false;
        logNameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        logNameColumn.OptionsColumn.ReadOnly = true;
        logNameColumn.OptionsFilter.AllowAutoFilter = false;
        logNameColumn.OptionsFilter.AllowFilter = false;
        logNameColumn.Visible = true;
        logNameColumn.VisibleIndex = 1;
        logNameColumn.Width = 150;
        // 
        // logLevelColumn
        // 
        logLevelColumn.AppearanceHeader.Options.UseTextOptions = true;
        logLevelColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        logLevelColumn.Caption = "Amount";
        logLevelColumn.ColumnEdit = sizeEditor;
        logLevelColumn.DisplayFormat.FormatString = "n0";
        logLevelColumn.DisplayFormat.FormatType = FormatType.Numeric;
        logLevelColumn.FieldName = "Amount";
        logLevelColumn.Name = "DataGridViewTextBoxColumn6";
        logLevelColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        logLevelColumn.OptionsFilter.AllowAutoFilter = false;
        logLevelColumn.OptionsFilter.AllowFilter = false;
        logLevelColumn.Visible = true;
        logLevelColumn.VisibleIndex = 2;
        logLevelColumn.Width = 56;
        // 
        // sizeEditor
        // 
        sizeEditor.AutoHeight = false;
        sizeEditor.Mask.EditMask = "n0";
        sizeEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        sizeEditor.Name = "DataGridViewMaskedTextBoxColumn2";
        // 
        // logSourceColumn
        // 
        logSourceColumn.AppearanceHeader.Options.UseTextOptions = true;
        logSourceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        logSourceColumn.Caption = "Unit";
        logSourceColumn.ColumnEdit = colorEditor;
        logSourceColumn.FieldName = "Unit";
        logSourceColumn.Name = "DataGridViewComboBoxColumn4";
        logSourceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        logSourceColumn.OptionsFilter.AllowAutoFilter = false;
        logSourceColumn.OptionsFilter.AllowFilter = false;
        logSourceColumn.Visible = true;
        logSourceColumn.VisibleIndex = 3;
        logSourceColumn.Width = 59;
        // 
        // colorEditor
        // 
        colorEditor.AutoHeight = false;
        colorEditor.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        colorEditor.Name = "pnlComboBoxLocaleUnitMenu2";
        // 
        // logCodeColumn
        // 
        logCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        logCodeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        logCodeColumn.Caption = "Qty";
        logCodeColumn.ColumnEdit = lengthEditor;
        logCodeColumn.FieldName = "Qty";
        logCodeColumn.Name = "DataGridViewTextBoxColumn7";
        logCodeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        logCodeColumn.OptionsFilter.AllowAutoFilter = false;
        logCodeColumn.OptionsFilter.AllowFilter = false;
        logCodeColumn.Visible = true;
        logCodeColumn.VisibleIndex = 4;
        // 
        // lengthEditor
        // 
        lengthEditor.AutoHeight = false;
        lengthEditor.Name = "DataGridViewTextBoxPriceColumn2";
        // 
        // logNoteColumn
        // 
        logNoteColumn.AppearanceHeader.Options.UseTextOptions = true;
        logNoteColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        logNoteColumn.Caption = "Price";
        logNoteColumn.FieldName = "Price";
        logNoteColumn.Name = "DataGridViewTextBoxColumn8";
        logNoteColumn.OptionsColumn.AllowEdit = false;
        logNoteColumn.OptionsColumn.AllowFocus = false;
        logNoteColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        logNoteColumn.OptionsColumn.ReadOnly = true;
        logNoteColumn.OptionsFilter.AllowAutoFilter = false;
        logNoteColumn.OptionsFilter.AllowFilter = false;
        logNoteColumn.Visible = true;
        logNoteColumn.VisibleIndex = 5;
        logNoteColumn.Width = 80;
        // 
        // removeLinkButton
        // 
        removeLinkButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        removeLinkButton.Image = (Image)resources.GetObject("DrugPackageDeleteButton.Image");
        removeLinkButton.Location = new Point(614, 0);
        removeLinkButton.Name = "DrugPackageDeleteButton";
        removeLinkButton.Size = new Size(92, 27);
        removeLinkButton.TabIndex = 2;
        removeLinkButton.Text = "Delete item";
        removeLinkButton.Click += new EventHandler(DeleteStockRow);
        // 
        // saveLinkButton
        // 
        saveLinkButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        saveLinkButton.Image = (Image)resources.GetObject("SaveDataButton.Image");
        saveLinkButton.Location = new Point(614, 0);
        saveLinkButton.Name = "SaveDataButton";
        saveLinkButton.Size = new Size(92, 27);
        saveLinkButton.TabIndex = 3;
        saveLinkButton.Text = "Delete item";
        saveLinkButton.Click += new EventHandler(DeleteItemRow);
        // 
        // linkGrid
        // 
        linkGrid.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
        linkGrid.Location = new Point(0, 0);
        linkGrid.MainView = linkGridView;
        linkGrid.Name = "GridControl1";
        linkGrid.RepositoryItems.AddRange(new RepositoryItem[] { linkTextEditor, linkStatusEditor, linkNoteEditor });
        linkGrid.Size = new Size(608, 126);
        linkGrid.TabIndex = 5;
        linkGrid.ViewCollection.AddRange(new BaseView[] { linkGridView });
        linkGrid.Enter += new EventHandler(DisableKeyPreviewOnLeavePanel);
        linkGrid.Leave += new EventHandler(EnableKeyPreviewAndRefreshOnEnter);
        // 
        // linkGridView
        // 
        linkGridView.Columns.AddRange(new[] { linkIdColumn, linkNameColumn, linkTypeColumn, secondIdColumn, linkCountColumn, linkStateColumn, linkDateColumn, linkOwnerColumn, linkFlagColumn });
        linkGridView.GridControl = linkGrid;
        linkGridView.Name = "GridView2";
        linkGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        linkGridView.OptionsView.ShowGroupPanel = false;
        linkGridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(ClampNegativeLineAmounts);
        linkGridView.PopupMenuShowing += new PopupMenuShowingEventHandler(BlockPopupMenuH);
        linkGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnItemSelectionChanged);
        linkGridView.InitNewRow += new InitNewRowEventHandler(TrackThirdNewRowState);
        linkGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ItemCellChanged);
        linkGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(UpdateTotalOnCellChange);
        linkGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(IgnoreInvalidRowInSixthGrid);
        linkGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateSecondGridRow);
        linkGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(RefreshOnRowObjectEventB);
        linkGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateLookupValue);
        // 
        // linkIdColumn
        // 
        linkIdColumn.Caption = "â€º";
        linkIdColumn.FieldName = "Is_Current";
        linkIdColumn.Name = "DataGridViewTextBoxColumn1";
        linkIdColumn.Width = 26;
        // 
        // linkNameColumn
        // 
        linkNameColumn.Caption = "Sel.";
        linkNameColumn.FieldName = "Sel.";
        linkNameColumn.Name = "DataGridViewTextBoxColumn4";
        linkNameColumn.Width = 25;
        // 
        // linkTypeColumn
        // 
        linkTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
        linkTypeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        linkTypeColumn.Caption = "Org.";
        linkTypeColumn.FieldName = "Org.";
        linkTypeColumn.Name = "DataGridViewTextBoxColumn1";
        linkTypeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        linkTypeColumn.OptionsFilter.AllowAutoFilter = false;
        linkTypeColumn.OptionsFilter.AllowFilter = false;
        linkTypeColumn.Width = 25;
        // 
        // linkCountColumn
        // 
        linkCountColumn.AppearanceHeader.Options.UseTextOptions = true;
        linkCountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        linkCountColumn.Caption = "Drug";
        linkCountColumn.FieldName = "TextID";
        linkCountColumn.Name = "DataGridViewTextBoxColumn2";
        linkCountColumn.OptionsColumn.AllowEdit = false;
        linkCountColumn.OptionsColumn.AllowFocus = false;
        linkCountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        linkCountColumn.OptionsColumn.ReadOnly = true;
        linkCountColumn.OptionsFilter.AllowAutoFilter = false;
        linkCountColumn.OptionsFilter.AllowFilter = false;
        linkCountColumn.Visible = true;
        linkCountColumn.VisibleIndex = 1;
        linkCountColumn.Width = 150;
        // 
        // linkStateColumn
        // 
        linkStateColumn.AppearanceHeader.Options.UseTextOptions = true;
        linkStateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        linkStateColumn.Caption = "Amount";
        linkStateColumn.ColumnEdit = linkTextEditor;
        linkStateColumn.DisplayFormat.FormatString = "n0";
        linkStateColumn.DisplayFormat.FormatType = FormatType.Numeric;
        linkStateColumn.FieldName = "Amount";
        linkStateColumn.Name = "DataGridViewTextBoxColumn3";
        linkStateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        linkStateColumn.OptionsFilter.AllowAutoFilter = false;
        linkStateColumn.OptionsFilter.AllowFilter = false;
        linkStateColumn.Visible = true;
        linkStateColumn.VisibleIndex = 2;
        linkStateColumn.Width = 56;
        // 
        // linkTextEditor
        // 
        linkTextEditor.AutoHeight = false;
        linkTextEditor.DisplayFormat.FormatString = "n0";
        linkTextEditor.DisplayFormat.FormatType = FormatType.Numeric;
        linkTextEditor.Mask.EditMask = "n0";
        linkTextEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        linkTextEditor.Name = "DataGridViewMaskedTextBoxColumn3";
        // 
        // linkDateColumn
        // 
        linkDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        linkDateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        linkDateColumn.Caption = "Unit";
        linkDateColumn.ColumnEdit = linkStatusEditor;
        linkDateColumn.FieldName = "Unit";
        linkDateColumn.Name = "DataGridViewComboBoxColumn1";
        linkDateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        linkDateColumn.OptionsFilter.AllowAutoFilter = false;
        linkDateColumn.OptionsFilter.AllowFilter = false;
        linkDateColumn.Visible = true;
        linkDateColumn.VisibleIndex = 3;
        linkDateColumn.Width = 59;
        // 
        // linkStatusEditor
        // 
        linkStatusEditor.AutoHeight = false;
        linkStatusEditor.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        linkStatusEditor.Name = "pnlComboBoxLocaleUnitMenu";
        // 
        // linkOwnerColumn
        // 
        linkOwnerColumn.AppearanceHeader.Options.UseTextOptions = true;
        linkOwnerColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        linkOwnerColumn.Caption = "Qty";
        linkOwnerColumn.ColumnEdit = linkNoteEditor;
        linkOwnerColumn.FieldName = "Qty";
        linkOwnerColumn.Name = "DataGridViewTextBoxColumn4";
        linkOwnerColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        linkOwnerColumn.OptionsFilter.AllowAutoFilter = false;
        linkOwnerColumn.OptionsFilter.AllowFilter = false;
        linkOwnerColumn.Visible = true;
        linkOwnerColumn.VisibleIndex = 4;
        // 
        // linkNoteEditor
        // 
        linkNoteEditor.AutoHeight = false;
        linkNoteEditor.Name = "DataGridViewTextBoxPriceColumn3";
        // 
        // linkFlagColumn
        // 
        linkFlagColumn.AppearanceHeader.Options.UseTextOptions = true;
        linkFlagColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        linkFlagColumn.Caption = "Price";
        linkFlagColumn.FieldName = "Price";
        linkFlagColumn.Name = "DataGridViewTextBoxColumn5";
        linkFlagColumn.OptionsColumn.AllowEdit = false;
        linkFlagColumn.OptionsColumn.AllowFocus = false;
        linkFlagColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        linkFlagColumn.OptionsColumn.ReadOnly = true;
        linkFlagColumn.OptionsFilter.AllowAutoFilter = false;
        linkFlagColumn.OptionsFilter.AllowFilter = false;
        linkFlagColumn.Visible = true;
        linkFlagColumn.VisibleIndex = 5;
        linkFlagColumn.Width = 80;
        // 
        // noticeFooter
        // 
        noticeFooter.Controls.Add(accountPanel);
        noticeFooter.Dock = DockStyle.Bottom;
        noticeFooter.Location = new Point(0, 493);
        noticeFooter.Name = "Panel5";
        noticeFooter.Size = new Size(713, 60);
        noticeFooter.TabIndex = 4;
        // 
        // accountPanel
        // 
        accountPanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        accountPanel.Controls.Add(lockedCheck);
        accountPanel.Controls.Add(debtEdit);
        accountPanel.Controls.Add(debtLabel);
        accountPanel.Controls.Add(balanceEdit);
        accountPanel.Controls.Add(balanceLabel);
        accountPanel.Location = new Point(0, 0);
        accountPanel.Name = "Panel1";
        accountPanel.Size = new Size(608, 60);
        accountPanel.TabIndex = 65;
        // 
        // lockedCheck
        // 
        lockedCheck.Location = new Point(10, 7);
        lockedCheck.Name = "CheckEdit1";
        lockedCheck.Properties.Caption = "  Show distribution center drugs";
        lockedCheck.Size = new Size(294, 19);
        lockedCheck.TabIndex = 69;
        // 
        // debtEdit
        // 
        debtEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        debtEdit.EditValue = 0m;
        debtEdit.Location = new Point(480, 32);
        debtEdit.Name = "OutstandingDebtsRatingTextBox";
        debtEdit.Properties.Appearance.Options.UseTextOptions = true;
        debtEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        debtEdit.Properties.DisplayFormat.FormatString = "n2";
        debtEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        debtEdit.Properties.Mask.EditMask = "n2";
        debtEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        debtEdit.Size = new Size(125, 20);
        debtEdit.TabIndex = 65;
        debtEdit.Visible = false;
        debtEdit.EditValueChanged += new EventHandler(RefreshOnActivated);
        // 
        // debtLabel
        // 
        debtLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        debtLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        debtLabel.AutoSizeMode = LabelAutoSizeMode.None;
        debtLabel.Location = new Point(403, 35);
        debtLabel.Name = "Label8";
        debtLabel.Size = new Size(71, 13);
        debtLabel.TabIndex = 66;
        debtLabel.Text = "Drug debt:";
        debtLabel.Visible = false;
        // 
        // balanceEdit
        // 
        balanceEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        balanceEdit.EditValue = 0m;
        balanceEdit.Location = new Point(480, 6);
        balanceEdit.Name = "TotalDebtTextEdit";
        balanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        balanceEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        balanceEdit.Properties.DisplayFormat.FormatString = "n2";
        balanceEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        balanceEdit.Properties.Mask.EditMask = "n2";
        balanceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        balanceEdit.Properties.ReadOnly = true;
        balanceEdit.Size = new Size(125, 20);
        balanceEdit.TabIndex = 63;
        // 
        // balanceLabel
        // 
        balanceLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        balanceLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        balanceLabel.AutoSizeMode = LabelAutoSizeMode.None;
        balanceLabel.Location = new Point(307, 9);
        balanceLabel.Name = "Label7";
        balanceLabel.Size = new Size(167, 13);
        balanceLabel.TabIndex = 64;
        balanceLabel.Text = "Total decoy drug debts:";
        // 
        // spacerPanel
        // 
        spacerPanel.Location = new Point(588, 35);
        spacerPanel.Name = "Panel2";
        spacerPanel.Size = new Size(65, 451);
        spacerPanel.TabIndex = 3;
        // 
        // headerPanel
        // 
        headerPanel.Controls.Add(modificationLabel);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new Point(0, 0);
        headerPanel.Name = "Panel3";
        headerPanel.Size = new Size(713, 35);
        headerPanel.TabIndex = 2;
        // 
        // modificationLabel
        // 
        modificationLabel.AutoSizeMode = LabelAutoSizeMode.None;
        modificationLabel.Location = new Point(12, 11);
        modificationLabel.Name = "ltLegalDescTextBox";
        modificationLabel.Size = new Size(377, 13);
        modificationLabel.TabIndex = 192;
        modificationLabel.Text = "Latest modification: 01/01/01 00:00 : SO : Except for XX-XX-XXXX days (from your first login)";
        // 
        // generalTab
        // 
        generalTab.Controls.Add(itemsGrid);
        generalTab.Controls.Add(footerPanel);
        generalTab.Name = "Modification";
        generalTab.Size = new Size(713, 553);
        generalTab.Text = "Distribution";
        // 
        // itemsGrid
        // 
        itemsGrid.Dock = DockStyle.Fill;
        itemsGrid.Location = new Point(0, 0);
        itemsGrid.MainView = itemsGridView;
        itemsGrid.Name = "GridControl2";
        itemsGrid.RepositoryItems.AddRange(new RepositoryItem[] { statusEditor, nameEditor, codeEditor, priceEditor, quantityEditor, totalEditor });
        itemsGrid.Size = new Size(713, 524);
        itemsGrid.TabIndex = 0;
        itemsGrid.ViewCollection.AddRange(new BaseView[] { itemsGridView });
        itemsGrid.Enter += new EventHandler(DisableKeyPreviewOnDeactivate);
        itemsGrid.Leave += new EventHandler(EnableKeyPreviewOnActivate);
        // 
        // itemsGridView
        // 
        itemsGridView.Columns.AddRange(new[] { currentMarkColumn, categoryColumn, statusColumn, nameColumn, codeColumn, quantityColumn, priceColumn, secondDebtColumn, noteColumn });
        itemsGridView.GridControl = itemsGrid;
        itemsGridView.Name = "GridView2";
        itemsGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        itemsGridView.OptionsView.ShowGroupPanel = false;
        itemsGridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(ClampNegativePriceAmounts);
        itemsGridView.PopupMenuShowing += new PopupMenuShowingEventHandler(BlockPopupMenuC);
        itemsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanged);
        itemsGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(OnInvalidRowException);
        itemsGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(OnValidateRow);
        // 
        // currentMarkColumn
        // 
        currentMarkColumn.Caption = "â€º";
        currentMarkColumn.FieldName = "Conductor_Unit";
        currentMarkColumn.Name = "DataGridViewTextBoxColumn8";
        currentMarkColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        currentMarkColumn.OptionsFilter.AllowAutoFilter = false;
        currentMarkColumn.OptionsFilter.AllowFilter = false;
        currentMarkColumn.Width = 26;
        // 
        // categoryColumn
        // 
        categoryColumn.Caption = "Sel.";
        categoryColumn.FieldName = "Sel.";
        categoryColumn.Name = "DataGridViewTextBoxColumn2";
        categoryColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        categoryColumn.OptionsFilter.AllowAutoFilter = false;
        categoryColumn.OptionsFilter.AllowFilter = false;
        categoryColumn.Width = 25;
        // 
        // statusColumn
        // 
        statusColumn.Caption = "Org.";
        statusColumn.FieldName = "Org.";
        statusColumn.Name = "DataGridViewTextBoxColumn1";
        statusColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        statusColumn.OptionsFilter.AllowAutoFilter = false;
        statusColumn.OptionsFilter.AllowFilter = false;
        statusColumn.Width = 25;
        // 
        // nameColumn
        // 
        nameColumn.Caption = "Unit";
        nameColumn.ColumnEdit = statusEditor;
        nameColumn.FieldName = "Branch";
        nameColumn.Name = "DataGridViewTextBoxColumn3";
        nameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        nameColumn.OptionsFilter.AllowAutoFilter = false;
        nameColumn.OptionsFilter.AllowFilter = false;
        nameColumn.Visible = true;
        nameColumn.VisibleIndex = 0;
        nameColumn.Width = 150;
        // 
        // statusEditor
        // 
        statusEditor.AutoHeight = false;
        statusEditor.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        statusEditor.Name = "pnlComboBoxLocale";
        statusEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // codeColumn
        // 
        codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        codeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        codeColumn.Caption = "Morning";
        codeColumn.ColumnEdit = nameEditor;
        codeColumn.DisplayFormat.FormatString = "n0";
        codeColumn.DisplayFormat.FormatType = FormatType.Numeric;
        codeColumn.FieldName = "Amount";
        codeColumn.Name = "DataGridViewTextBoxColumn4";
        codeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        codeColumn.OptionsFilter.AllowAutoFilter = false;
        codeColumn.OptionsFilter.AllowFilter = false;
        codeColumn.Width = 96;
        // 
        // nameEditor
        // 
        nameEditor.AutoHeight = false;
        nameEditor.DisplayFormat.FormatString = "n0";
        nameEditor.DisplayFormat.FormatType = FormatType.Numeric;
        nameEditor.Mask.EditMask = "n0";
        nameEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        nameEditor.Name = "DataGridViewMaskedTextBoxColumn1";
        // 
        // quantityColumn
        // 
        quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        quantityColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        quantityColumn.Caption = "Morning Debt";
        quantityColumn.ColumnEdit = codeEditor;
        quantityColumn.DisplayFormat.FormatString = "n0";
        quantityColumn.DisplayFormat.FormatType = FormatType.Numeric;
        quantityColumn.FieldName = "Debt";
        quantityColumn.Name = "TextBoxColumn86";
        quantityColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        quantityColumn.OptionsFilter.AllowAutoFilter = false;
        quantityColumn.OptionsFilter.AllowFilter = false;
        quantityColumn.Visible = true;
        quantityColumn.VisibleIndex = 1;
        quantityColumn.Width = 96;
        // 
        // codeEditor
        // 
        codeEditor.AutoHeight = false;
        codeEditor.DisplayFormat.FormatString = "n0";
        codeEditor.DisplayFormat.FormatType = FormatType.Numeric;
        codeEditor.Mask.EditMask = "n0";
        codeEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        codeEditor.Name = "TextBoxColumn1";
        // 
        // priceColumn
        // 
        priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        priceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        priceColumn.Caption = "Afternoon";
        priceColumn.ColumnEdit = priceEditor;
        priceColumn.DisplayFormat.FormatString = "n0";
        priceColumn.DisplayFormat.FormatType = FormatType.Numeric;
        priceColumn.FieldName = "Amount2";
        priceColumn.Name = "DataGridViewTextBoxColumn5";
        priceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        priceColumn.OptionsFilter.AllowAutoFilter = false;
        priceColumn.OptionsFilter.AllowFilter = false;
        priceColumn.Visible = true;
        priceColumn.VisibleIndex = 2;
        priceColumn.Width = 96;
        // 
        // priceEditor
        // 
        priceEditor.AutoHeight = false;
        priceEditor.DisplayFormat.FormatString = "n0";
        priceEditor.DisplayFormat.FormatType = FormatType.Numeric;
        priceEditor.Mask.EditMask = "n0";
        priceEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        priceEditor.Name = "TextBoxColumn13";
        // 
        // secondDebtColumn
        // 
        secondDebtColumn.AppearanceHeader.Options.UseTextOptions = true;
        secondDebtColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        secondDebtColumn.Caption = "Afternoon Debt";
        secondDebtColumn.ColumnEdit = quantityEditor;
        secondDebtColumn.DisplayFormat.FormatString = "n0";
        secondDebtColumn.DisplayFormat.FormatType = FormatType.Numeric;
        secondDebtColumn.FieldName = "Debt2";
        secondDebtColumn.Name = "TextBoxColumn87";
        secondDebtColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        secondDebtColumn.OptionsFilter.AllowAutoFilter = false;
        secondDebtColumn.OptionsFilter.AllowFilter = false;
        secondDebtColumn.Visible = true;
        secondDebtColumn.VisibleIndex = 3;
        secondDebtColumn.Width = 96;
        // 
        // quantityEditor
        // 
        quantityEditor.AutoHeight = false;
        quantityEditor.DisplayFormat.FormatString = "n0";
        quantityEditor.DisplayFormat.FormatType = FormatType.Numeric;
        quantityEditor.Mask.EditMask = "n0";
        quantityEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        quantityEditor.Name = "TextBoxColumn14";
        // 
        // noteColumn
        // 
        noteColumn.AppearanceHeader.Options.UseTextOptions = true;
        noteColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
        noteColumn.Caption = "Total debt amount";
        noteColumn.ColumnEdit = totalEditor;
        noteColumn.DisplayFormat.FormatString = "n0";
        noteColumn.DisplayFormat.FormatType = FormatType.Numeric;
        noteColumn.FieldName = "Total_D_Amount";
        noteColumn.Name = "TextBoxColumn88";
        noteColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        noteColumn.OptionsFilter.AllowAutoFilter = false;
        noteColumn.OptionsFilter.AllowFilter = false;
        noteColumn.Visible = true;
        noteColumn.VisibleIndex = 4;
        noteColumn.Width = 110;
        // 
        // totalEditor
        // 
        totalEditor.AutoHeight = false;
        totalEditor.DisplayFormat.FormatString = "n0";
        totalEditor.DisplayFormat.FormatType = FormatType.Numeric;
        totalEditor.Mask.EditMask = "n0";
        totalEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        totalEditor.Name = "TextBoxColumn15";
        // 
        // footerPanel
        // 
        footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        footerPanel.Controls.Add(removeButton);
        footerPanel.Controls.Add(exportButton);
        footerPanel.Dock = DockStyle.Bottom;
        footerPanel.Location = new Point(0, 524);
        footerPanel.Name = "XtraTabPage3";
        footerPanel.Size = new Size(713, 29);
        footerPanel.TabIndex = 7;
        // 
        // removeButton
        // 
        removeButton.Image = (Image)resources.GetObject("btnSave2.Image");
        removeButton.Location = new Point(4, 3);
        removeButton.Name = "btnSave2";
        removeButton.Size = new Size(107, 23);
        removeButton.TabIndex = 1;
        removeButton.Text = "Save";
        removeButton.Click += new EventHandler(OpenDetailDialog);
        // 
        // exportButton
        // 
        exportButton.Location = new Point(117, 3);
        exportButton.Name = "DistributionDatalButton";
        exportButton.Size = new Size(107, 23);
        exportButton.TabIndex = 2;
        exportButton.Text = "Delete";
        exportButton.Click += new EventHandler(HandleDeleteRecordClick);
        // 
        // historyTab
        // 
        historyTab.Controls.Add(categoryLabel2);
        historyTab.Controls.Add(branchLookup);
        historyTab.Controls.Add(supplierLabel);
        historyTab.Controls.Add(codeLabel);
        historyTab.Controls.Add(groupLabel);
        historyTab.Controls.Add(regionLookup);
        historyTab.Controls.Add(modifiedBranchLookup);
        historyTab.Controls.Add(warehouseLabel);
        historyTab.Controls.Add(shipperLabel);
        historyTab.Controls.Add(addedUserLabel);
        historyTab.Controls.Add(departmentLookUp);
        historyTab.Controls.Add(addedUserCaptionLabel);
        historyTab.Controls.Add(stationLookup);
        historyTab.Controls.Add(managerLabel);
        historyTab.Controls.Add(typeLabel);
        historyTab.Controls.Add(addedRegionLabel);
        historyTab.Controls.Add(regionLabel);
        historyTab.Controls.Add(areaLookup);
        historyTab.Controls.Add(districtLookup);
        historyTab.Controls.Add(cityLookup);
        historyTab.Controls.Add(dateLabel);
        historyTab.Controls.Add(addedDateCaptionLabel);
        historyTab.Controls.Add(endLabel);
        historyTab.Controls.Add(ownerLabel);
        historyTab.Name = "User Info";
        historyTab.Size = new Size(713, 553);
        historyTab.Text = "Details";
        // 
        // categoryLabel2
        // 
        categoryLabel2.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        categoryLabel2.Location = new Point(288, 199);
        categoryLabel2.Name = "txtModUser";
        categoryLabel2.Size = new Size(319, 20);
        categoryLabel2.TabIndex = 41;
        categoryLabel2.Text = "-";
        categoryLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // branchLookup
        // 
        branchLookup.EditValue = "";
        branchLookup.Location = new Point(154, 201);
        branchLookup.Name = "MDB_D_ModUser_FK";
        branchLookup.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        branchLookup.Properties.NullText = "";
        branchLookup.Size = new Size(128, 20);
        branchLookup.TabIndex = 40;
        branchLookup.EditValueChanged += new EventHandler(UpdateCategoryLabel);
        // 
        // supplierLabel
        // 
        supplierLabel.Location = new Point(4, 200);
        supplierLabel.Name = "lbllModUser";
        supplierLabel.Size = new Size(144, 20);
        supplierLabel.TabIndex = 39;
        supplierLabel.Text = "Last modified user:";
        supplierLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // codeLabel
        // 
        codeLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        codeLabel.Location = new Point(288, 153);
        codeLabel.Name = "txtModStation";
        codeLabel.Size = new Size(319, 20);
        codeLabel.TabIndex = 35;
        codeLabel.Text = "-";
        codeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // groupLabel
        // 
        groupLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        groupLabel.Location = new Point(288, 177);
        groupLabel.Name = "txtModDate";
        groupLabel.Size = new Size(319, 20);
        groupLabel.TabIndex = 38;
        groupLabel.Text = "-";
        groupLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // regionLookup
        // 
        regionLookup.EditValue = "";
        regionLookup.Location = new Point(154, 154);
        regionLookup.Name = "MDB_D_Plant_FK";
        regionLookup.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        regionLookup.Properties.NullText = "";
        regionLookup.Size = new Size(128, 20);
        regionLookup.TabIndex = 34;
        regionLookup.EditValueChanged += new EventHandler(UpdateCodeLabel);
        // 
        // modifiedBranchLookup
        // 
        modifiedBranchLookup.EditValue = "";
        modifiedBranchLookup.Location = new Point(154, 178);
        modifiedBranchLookup.Name = "MDB_D_Branch_FK";
        modifiedBranchLookup.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        modifiedBranchLookup.Properties.NullText = "";
        modifiedBranchLookup.Size = new Size(128, 20);
        modifiedBranchLookup.TabIndex = 37;
        modifiedBranchLookup.EditValueChanged += new EventHandler(UpdateGroupLabel);
        // 
        // warehouseLabel
        // 
        warehouseLabel.Location = new Point(4, 152);
        warehouseLabel.Name = "lblStationInfo";
        warehouseLabel.Size = new Size(144, 20);
        warehouseLabel.TabIndex = 33;
        warehouseLabel.Text = "Modified unit information:";
        warehouseLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // shipperLabel
        // 
        shipperLabel.Location = new Point(4, 177);
        shipperLabel.Name = "lblModDate";
        shipperLabel.Size = new Size(144, 20);
        shipperLabel.TabIndex = 36;
        shipperLabel.Text = "Last modified date:";
        shipperLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // addedUserLabel
        // 
        addedUserLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        addedUserLabel.Location = new Point(288, 118);
        addedUserLabel.Name = "txtAddUser";
        addedUserLabel.Size = new Size(319, 20);
        addedUserLabel.TabIndex = 14;
        addedUserLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // departmentLookUp
        // 
        departmentLookUp.EditValue = "";
        departmentLookUp.Location = new Point(154, 118);
        departmentLookUp.Name = "adddUserValue_fk";
        departmentLookUp.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        departmentLookUp.Properties.NullText = "";
        departmentLookUp.Size = new Size(128, 20);
        departmentLookUp.TabIndex = 13;
        departmentLookUp.EditValueChanged += new EventHandler(UpdateFifthCaption);
        departmentLookUp.Enter += new EventHandler(ResetLookupEdits);
        // 
        // addedUserCaptionLabel
        // 
        addedUserCaptionLabel.Location = new Point(4, 117);
        addedUserCaptionLabel.Name = "lblAddUser";
        addedUserCaptionLabel.Size = new Size(144, 20);
        addedUserCaptionLabel.TabIndex = 12;
        addedUserCaptionLabel.Text = "User who added:";
        addedUserCaptionLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // stationLookup
        // 
        stationLookup.Location = new Point(154, 23);
        stationLookup.Name = "MDB_D_Plant_FK";
        stationLookup.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        stationLookup.Properties.NullText = "";
        stationLookup.Size = new Size(128, 20);
        stationLookup.TabIndex = 1;
        stationLookup.EditValueChanged += new EventHandler(UpdateFirstCaption);
        stationLookup.Enter += new EventHandler(ResetLookupEdits);
        // 
        // managerLabel
        // 
        managerLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        managerLabel.Location = new Point(288, 70);
        managerLabel.Name = "txtModCounty";
        managerLabel.Size = new Size(319, 20);
        managerLabel.TabIndex = 8;
        managerLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // typeLabel
        // 
        typeLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        typeLabel.Location = new Point(288, 96);
        typeLabel.Name = "txtAddDate";
        typeLabel.Size = new Size(319, 20);
        typeLabel.TabIndex = 11;
        typeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // addedRegionLabel
        // 
        addedRegionLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        addedRegionLabel.Location = new Point(288, 46);
        addedRegionLabel.Name = "txtAddRegion";
        addedRegionLabel.Size = new Size(319, 20);
        addedRegionLabel.TabIndex = 5;
        addedRegionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // regionLabel
        // 
        regionLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        regionLabel.Location = new Point(288, 23);
        regionLabel.Name = "txtAddStation";
        regionLabel.Size = new Size(319, 20);
        regionLabel.TabIndex = 2;
        regionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // areaLookup
        // 
        areaLookup.EditValue = "";
        areaLookup.Location = new Point(154, 71);
        areaLookup.Name = "MDB_D_Branch_FK";
        areaLookup.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        areaLookup.Properties.NullText = "";
        areaLookup.Size = new Size(128, 20);
        areaLookup.TabIndex = 7;
        areaLookup.EditValueChanged += new EventHandler(UpdateFourthCaption);
        areaLookup.Enter += new EventHandler(ResetLookupEdits);
        // 
        // districtLookup
        // 
        districtLookup.EditValue = "";
        districtLookup.Location = new Point(154, 95);
        districtLookup.Name = "StateID_fk";
        districtLookup.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        districtLookup.Properties.NullText = "";
        districtLookup.Size = new Size(128, 20);
        districtLookup.TabIndex = 10;
        districtLookup.EditValueChanged += new EventHandler(UpdateThirdCaption);
        districtLookup.Enter += new EventHandler(ResetLookupEdits);
        // 
        // cityLookup
        // 
        cityLookup.EditValue = "";
        cityLookup.Location = new Point(154, 47);
        cityLookup.Name = "MDB_D_Region_FK";
        cityLookup.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cityLookup.Properties.NullText = "";
        cityLookup.Size = new Size(128, 20);
        cityLookup.TabIndex = 4;
        cityLookup.EditValueChanged += new EventHandler(UpdateSecondCaption);
        cityLookup.Enter += new EventHandler(ResetLookupEdits);
        // 
        // dateLabel
        // 
        dateLabel.Location = new Point(4, 69);
        dateLabel.Name = "lblCounty";
        dateLabel.Size = new Size(144, 20);
        dateLabel.TabIndex = 6;
        dateLabel.Text = "Modified unit county:";
        dateLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // addedDateCaptionLabel
        // 
        addedDateCaptionLabel.Location = new Point(4, 94);
        addedDateCaptionLabel.Name = "lblDate";
        addedDateCaptionLabel.Size = new Size(144, 20);
        addedDateCaptionLabel.TabIndex = 9;
        addedDateCaptionLabel.Text = "Addition date:";
        addedDateCaptionLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // endLabel
        // 
        endLabel.Location = new Point(4, 45);
        endLabel.Name = "lblRegion";
        endLabel.Size = new Size(144, 20);
        endLabel.TabIndex = 3;
        endLabel.Text = "Add to unit region:";
        endLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // ownerLabel
        // 
        ownerLabel.Location = new Point(4, 22);
        ownerLabel.Name = "lblStation";
        ownerLabel.Size = new Size(144, 20);
        ownerLabel.TabIndex = 0;
        ownerLabel.Text = "Included in the unit:";
        ownerLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // shippingTab
        // 
        shippingTab.Controls.Add(carrierCombo);
        shippingTab.Controls.Add(carrierLabel);
        shippingTab.Controls.Add(deliveryLabel);
        shippingTab.Controls.Add(formulaCombo);
        shippingTab.Controls.Add(deliveryDateLabel);
        shippingTab.Controls.Add(notesLabel);
        shippingTab.Controls.Add(totalEdit);
        shippingTab.Controls.Add(freightLabel);
        shippingTab.Controls.Add(trackingLabel);
        shippingTab.Controls.Add(addressText);
        shippingTab.Name = "Other";
        shippingTab.Size = new Size(713, 553);
        shippingTab.Text = "Other";
        // 
        // carrierCombo
        // 
        carrierCombo.Location = new Point(155, 72);
        carrierCombo.Name = "InvoiceListRadComboBox";
        carrierCombo.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        carrierCombo.Properties.Appearance.Options.UseFont = true;
        carrierCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        carrierCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        carrierCombo.Size = new Size(126, 20);
        carrierCombo.TabIndex = 327;
        carrierCombo.EditValueChanged += new EventHandler(OnTotalChanged);
        // 
        // carrierLabel
        // 
        carrierLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        carrierLabel.AutoSizeMode = LabelAutoSizeMode.None;
        carrierLabel.Location = new Point(3, 75);
        carrierLabel.Name = "PrintInformationLabel";
        carrierLabel.Size = new Size(142, 13);
        carrierLabel.TabIndex = 326;
        carrierLabel.Text = "Prepared form info for printing:";
        // 
        // deliveryLabel
        // 
        deliveryLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        deliveryLabel.AutoSizeMode = LabelAutoSizeMode.None;
        deliveryLabel.Location = new Point(3, 101);
        deliveryLabel.Name = "InvoiceListLabel";
        deliveryLabel.Size = new Size(142, 13);
        deliveryLabel.TabIndex = 325;
        deliveryLabel.Text = "Unit price list for goods receipt:";
        // 
        // formulaCombo
        // 
        formulaCombo.Location = new Point(155, 20);
        formulaCombo.Name = "PharmacyGroupRadComboBox";
        formulaCombo.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        formulaCombo.Properties.Appearance.Options.UseFont = true;
        formulaCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        formulaCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        formulaCombo.Size = new Size(126, 20);
        formulaCombo.TabIndex = 324;
        formulaCombo.SelectedIndexChanged += new EventHandler(ApplyFormulaTotal);
        // 
        // deliveryDateLabel
        // 
        deliveryDateLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        deliveryDateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        deliveryDateLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        deliveryDateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        deliveryDateLabel.Location = new Point(58, 18);
        deliveryDateLabel.Name = "PharmacyGroupLabel";
        deliveryDateLabel.Size = new Size(87, 24);
        deliveryDateLabel.TabIndex = 323;
        deliveryDateLabel.Text = "Pharmacy group (Div.)";
        // 
        // notesLabel
        // 
        notesLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        notesLabel.AutoSizeMode = LabelAutoSizeMode.None;
        notesLabel.Location = new Point(68, 49);
        notesLabel.Name = "PurchaseOrderAdvanced";
        notesLabel.Size = new Size(77, 13);
        notesLabel.TabIndex = 320;
        notesLabel.Text = "Sorting index:";
        // 
        // totalEdit
        // 
        totalEdit.EditValue = 0m;
        totalEdit.Location = new Point(155, 46);
        totalEdit.Name = "DayGPOTextBox";
        totalEdit.Properties.Appearance.Options.UseTextOptions = true;
        totalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        totalEdit.Properties.DisplayFormat.FormatString = "n0";
        totalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        totalEdit.Properties.LookAndFeel.SkinName = "Money Twins";
        totalEdit.Properties.Mask.EditMask = "n0";
        totalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        totalEdit.Size = new Size(54, 20);
        totalEdit.TabIndex = 321;
        // 
        // freightLabel
        // 
        freightLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        freightLabel.AutoSizeMode = LabelAutoSizeMode.None;
        freightLabel.Location = new Point(215, 49);
        freightLabel.Name = "LabelControl1";
        freightLabel.Size = new Size(11, 13);
        freightLabel.TabIndex = 322;
        freightLabel.Text = "kg.";
        // 
        // trackingLabel
        // 
        trackingLabel.Appearance.ForeColor = Color.Red;
        trackingLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        trackingLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        trackingLabel.AutoSizeMode = LabelAutoSizeMode.None;
        trackingLabel.Location = new Point(155, 124);
        trackingLabel.Name = "lblManualPassiveStateSales";
        trackingLabel.Size = new Size(265, 50);
        trackingLabel.TabIndex = 17;
        trackingLabel.Text = "Back order situation will be shown/Counted manually for pharmacies. These pharmacies are Offline withdrawal";
        // 
        // addressText
        // 
        addressText.Location = new Point(155, 98);
        addressText.Name = "ManualPassiveStateSalesTextBox";
        addressText.Properties.LookAndFeel.SkinName = "Money Twins";
        addressText.Properties.MaxLength = 10;
        addressText.Size = new Size(177, 20);
        addressText.TabIndex = 5;
        addressText.EditValueChanged += new EventHandler(OnFormulaChanged);
        // 
        // topPanel
        // 
        topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        topPanel.Controls.Add(deleteButton);
        topPanel.Controls.Add(contentPanel);
        topPanel.Controls.Add(closeButton);
        topPanel.Dock = DockStyle.Bottom;
        topPanel.Location = new Point(0, 559);
        topPanel.Name = "Panel6";
        topPanel.Size = new Size(862, 36);
        topPanel.TabIndex = 0;
        // 
        // deleteButton
        // 
        deleteButton.Image = (Image)resources.GetObject("btnDelete.Image");
        deleteButton.Location = new Point(94, 6);
        deleteButton.Name = "btnDelete";
        deleteButton.Size = new Size(84, 24);
        deleteButton.TabIndex = 1;
        deleteButton.Text = "Delete";
        deleteButton.Click += new EventHandler(HandleConfirmCloseClick);
        // 
        // contentPanel
        // 
        contentPanel.Controls.Add(ignoreWarningsButton);
        contentPanel.Dock = DockStyle.Right;
        contentPanel.Location = new Point(576, 0);
        contentPanel.Name = "Panel11";
        contentPanel.Size = new Size(286, 36);
        contentPanel.TabIndex = 2;
        // 
        // ignoreWarningsButton
        // 
        ignoreWarningsButton.Image = (Image)resources.GetObject("btnClose.Image");
        ignoreWarningsButton.Location = new Point(196, 6);
        ignoreWarningsButton.Name = "btnClose";
        ignoreWarningsButton.Size = new Size(84, 24);
        ignoreWarningsButton.TabIndex = 0;
        ignoreWarningsButton.Text = "Ignore warnings";
        ignoreWarningsButton.Click += new EventHandler(HandleCloseClick);
        // 
        // closeButton
        // 
        closeButton.Image = (Image)resources.GetObject("btnSave.Image");
        closeButton.Location = new Point(6, 6);
        closeButton.Name = "btnSave";
        closeButton.Size = new Size(84, 24);
        closeButton.TabIndex = 0;
        closeButton.Text = "Save";
        closeButton.Click += new EventHandler(HandleRefreshClick);
        // 
        // sheetGridView
        // 
        sheetGridView.Name = "SignboardGridView";
        // 
        // widthEditor
        // 
        widthEditor.AutoHeight = false;
        widthEditor.LookAndFeel.SkinName = "Money Twins";
        widthEditor.Name = "DataGridViewMaskedTextBoxColumn1";
        // 
        // heightEditor
        // 
        heightEditor.AutoHeight = false;
        heightEditor.LookAndFeel.SkinName = "Money Twins";
        heightEditor.Name = "DataGridViewTextBoxColumn1";
        // 
        // depthEditor
        // 
        depthEditor.AutoHeight = false;
        depthEditor.DisplayFormat.FormatString = "Yxm";
        depthEditor.DisplayFormat.FormatType = FormatType.Numeric;
        depthEditor.EditFormat.FormatString = "Yxm";
        depthEditor.EditFormat.FormatType = FormatType.Numeric;
        depthEditor.LookAndFeel.SkinName = "Money Twins";
        depthEditor.Mask.EditMask = "Yxm";
        depthEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        depthEditor.Name = "DataGridViewTextBoxColumn2";
        // 
        // dayRepositoryCombo
        // 
        dayRepositoryCombo.AutoHeight = false;
        dayRepositoryCombo.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dayRepositoryCombo.LookAndFeel.SkinName = "Money Twins";
        dayRepositoryCombo.Name = "pnlComboBoxDay";
        // 
        // volumeEditor
        // 
        volumeEditor.AutoHeight = false;
        volumeEditor.LookAndFeel.SkinName = "Money Twins";
        volumeEditor.Name = "DataGridViewTextBoxColumn3";
        // 
        // massEditor
        // 
        massEditor.AutoHeight = false;
        massEditor.LookAndFeel.SkinName = "Money Twins";
        massEditor.Name = "DataGridViewTextBoxColumn4";
        // 
        // secondCodeRepositoryCombo
        // 
        secondCodeRepositoryCombo.AutoHeight = false;
        secondCodeRepositoryCombo.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        secondCodeRepositoryCombo.LookAndFeel.SkinName = "Money Twins";
        secondCodeRepositoryCombo.Name = "pnlComboBoxYearMonth";
        // 
        // RecordEditForm
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(862, 595);
        Controls.Add(mainTabControl);
        Controls.Add(topPanel);
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "RecordEditForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Products";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(ConfirmSaveOnFormClosing);
        Load += new EventHandler(OnFormLoad);
        Shown += new EventHandler(ShowUiMessage);
        KeyDown += new KeyEventHandler(OnKeyDown);
        Resize += new EventHandler(HandlePlaceholderClick);
        ((ISupportInitialize)(mainTabControl)).EndInit();
        mainTabControl.ResumeLayout(false);
        informationTab.ResumeLayout(false);
        mainScroller.ResumeLayout(false);
        ((ISupportInitialize)(archivedCheck.Properties)).EndInit();
        ((ISupportInitialize)(remarksText.Properties)).EndInit();
        ((ISupportInitialize)(thirdPhoneEdit.Properties)).EndInit();
        ((ISupportInitialize)(orderCountEdit.Properties)).EndInit();
        ((ISupportInitialize)(aliasEdit.Properties)).EndInit();
        ((ISupportInitialize)(secondAliasEdit.Properties)).EndInit();
        ((ISupportInitialize)(typeCombo.Properties)).EndInit();
        ((ISupportInitialize)(amountEdit3.Properties)).EndInit();
        ((ISupportInitialize)(categoryCombo.Properties)).EndInit();
        ((ISupportInitialize)(currencyCombo.Properties)).EndInit();
        ((ISupportInitialize)(notesMemo.Properties)).EndInit();
        ((ISupportInitialize)(codeText.Properties)).EndInit();
        photoPanel.ResumeLayout(false);
        ((ISupportInitialize)(photoEdit.Properties)).EndInit();
        photoBorderPanel.ResumeLayout(false);
        ((ISupportInitialize)(secondComboEdit.Properties)).EndInit();
        ((ISupportInitialize)(originLookUp.Properties)).EndInit();
        ((ISupportInitialize)(genderRadio.Properties)).EndInit();
        ((ISupportInitialize)(codeMirrorEdit.Properties)).EndInit();
        ((ISupportInitialize)(registerOfficeEdit.Properties)).EndInit();
        ((ISupportInitialize)(amountEdit.Properties)).EndInit();
        ((ISupportInitialize)(activeCheck.Properties)).EndInit();
        ((ISupportInitialize)(amountEdit2.Properties)).EndInit();
        ((ISupportInitialize)(notifyCheck.Properties)).EndInit();
        ((ISupportInitialize)(balanceEdit2.Properties)).EndInit();
        ((ISupportInitialize)(nameEdit.Properties)).EndInit();
        ((ISupportInitialize)(emailEdit.Properties)).EndInit();
        ((ISupportInitialize)(statusCombo.Properties)).EndInit();
        ((ISupportInitialize)(categoryCombo2.Properties)).EndInit();
        ((ISupportInitialize)(approvedCheck.Properties)).EndInit();
        ((ISupportInitialize)(modeRadioGroup.Properties)).EndInit();
        detailsTab.ResumeLayout(false);
        ((ISupportInitialize)(mainSplitter)).EndInit();
        mainSplitter.ResumeLayout(false);
        ((ISupportInitialize)(detailsGrid)).EndInit();
        ((ISupportInitialize)(detailsGridView)).EndInit();
        ((ISupportInitialize)(rateEditor)).EndInit();
        ((ISupportInitialize)(firstRepositoryCombo)).EndInit();
        ((ISupportInitialize)(weightEditor)).EndInit();
        ((ISupportInitialize)(detailSplitter)).EndInit();
        detailSplitter.ResumeLayout(false);
        ((ISupportInitialize)(logGrid)).EndInit();
        ((ISupportInitialize)(logGridView)).EndInit();
        ((ISupportInitialize)(sizeEditor)).EndInit();
        ((ISupportInitialize)(colorEditor)).EndInit();
        ((ISupportInitialize)(lengthEditor)).EndInit();
        ((ISupportInitialize)(linkGrid)).EndInit();
        ((ISupportInitialize)(linkGridView)).EndInit();
        ((ISupportInitialize)(linkTextEditor)).EndInit();
        ((ISupportInitialize)(linkStatusEditor)).EndInit();
        ((ISupportInitialize)(linkNoteEditor)).EndInit();
        noticeFooter.ResumeLayout(false);
        accountPanel.ResumeLayout(false);
        ((ISupportInitialize)(lockedCheck.Properties)).EndInit();
        ((ISupportInitialize)(debtEdit.Properties)).EndInit();
        ((ISupportInitialize)(balanceEdit.Properties)).EndInit();
        headerPanel.ResumeLayout(false);
        generalTab.ResumeLayout(false);
        ((ISupportInitialize)(itemsGrid)).EndInit();
        ((ISupportInitialize)(itemsGridView)).EndInit();
        ((ISupportInitialize)(statusEditor)).EndInit();
        ((ISupportInitialize)(nameEditor)).EndInit();
        ((ISupportInitialize)(codeEditor)).EndInit();
        ((ISupportInitialize)(priceEditor)).EndInit();
        ((ISupportInitialize)(quantityEditor)).EndInit();
        ((ISupportInitialize)(totalEditor)).EndInit();
        ((ISupportInitialize)(footerPanel)).EndInit();
        footerPanel.ResumeLayout(false);
        historyTab.ResumeLayout(false);
        ((ISupportInitialize)(branchLookup.Properties)).EndInit();
        ((ISupportInitialize)(regionLookup.Properties)).EndInit();
        ((ISupportInitialize)(modifiedBranchLookup.Properties)).EndInit();
        ((ISupportInitialize)(departmentLookUp.Properties)).EndInit();
        ((ISupportInitialize)(stationLookup.Properties)).EndInit();
        ((ISupportInitialize)(areaLookup.Properties)).EndInit();
        ((ISupportInitialize)(districtLookup.Properties)).EndInit();
        ((ISupportInitialize)(cityLookup.Properties)).EndInit();
        shippingTab.ResumeLayout(false);
        ((ISupportInitialize)(carrierCombo.Properties)).EndInit();
        ((ISupportInitialize)(formulaCombo.Properties)).EndInit();
        ((ISupportInitialize)(totalEdit.Properties)).EndInit();
        ((ISupportInitialize)(addressText.Properties)).EndInit();
        ((ISupportInitialize)(topPanel)).EndInit();
        topPanel.ResumeLayout(false);
        contentPanel.ResumeLayout(false);
        ((ISupportInitialize)(sheetGridView)).EndInit();
        ((ISupportInitialize)(widthEditor)).EndInit();
        ((ISupportInitialize)(heightEditor)).EndInit();
        ((ISupportInitialize)(depthEditor)).EndInit();
        ((ISupportInitialize)(dayRepositoryCombo)).EndInit();
        ((ISupportInitialize)(volumeEditor)).EndInit();
        ((ISupportInitialize)(massEditor)).EndInit();
        ((ISupportInitialize)(secondCodeRepositoryCombo)).EndInit();
        ResumeLayout(false);
    }
    private Label addedDateCaptionLabel;
    private Label addedRegionLabel;
    private Label addedUserCaptionLabel;
    private Label addedUserLabel;
    private GridColumn currentMarkColumn;
    private RepositoryItemComboBox dayRepositoryCombo;
    private TextEdit debtEdit;
    private LabelControl debtLabel;
    private Panel headerPanel;
    private SimpleButton ignoreWarningsButton;
    private XtraTabPage informationTab;
    private GridColumn logNameColumn;
    private GridColumn logOriginColumn;
    private XtraTabControl mainTabControl;
    private RadioGroup modeRadioGroup;
    private LabelControl modificationLabel;
    private LookUpEdit modifiedBranchLookup;
    private TextEdit registerOfficeEdit;
    private GridColumn secondDebtColumn;
    private Panel spacerPanel;
    private LookUpEdit stationLookup;
    private TextEdit thirdPhoneEdit;
    private LabelControl thirdPhoneLabel;
    private RepositoryItemTextEdit totalEditor;
    private LabelControl typeCaptionLabel;
    private ComboBoxEdit typeCombo;
    private GridColumn unitColumn;
    private DevExpress.XtraEditors.TextEdit ajit;
    private DevExpress.XtraEditors.TextEdit branchCodeEdit;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.TextEdit originalKeyEdit;
    private DevExpress.XtraEditors.LookUpEdit outcomeDepartmentLookup;
    private DevExpress.XtraEditors.TextEdit priceEdit;
    private DevExpress.XtraEditors.TextEdit priceModeEdit;
    private DevExpress.XtraEditors.LookUpEdit zoneLookup;
}
