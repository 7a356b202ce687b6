/*
 * Lays out a report as fixed-width text lines through LinePrinter, shows them in a read-only rich
 * text box and prints them on request. The constructor stores header values and three parallel
 * line arrays and loads user settings. The Load event rereads the settings and, by paper size
 * name, runs one of three builders that produce one layout at 48, 40 or 30 columns. Printing needs
 * a built preview, then either passes the header values to ReportPrintJob or writes the built
 * lines to the configured printer path. GetResultCode tells the caller whether printing ran.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReportForm12 : DevExpress.XtraEditors.XtraForm
{
    #region   پێناسانەکان 

    /// <summary>
    /// Null until one of the BuildPreview methods runs; btnPrint_Click relies on that to refuse
    /// printing when no preview exists.
    /// </summary>
    private LinePrinter printer;
    private QueryRunner queryRunner;
    private string printerPath = string.Empty;
    /// <summary>
    /// Number of blank lines each builder appends after the timestamp row.
    /// </summary>
    private int feedLineCount;
    /// <summary>
    /// Column count of 48, 40 or 30, set by LoadSettings. When the saved name matches none of
    /// these, it keeps its earlier value, which is 0 at first.
    /// </summary>
    private int paperWidth;
    private UserSettings2 userSettings = new UserSettings2();
    private PermissionChecker permissionChecker;
    private string paperSizeName = string.Empty;
    private AppDataService appDataService;
    private PermissionChecker secondPermissionChecker;
    private PriceCalculator3 priceCalculator;
    private string headerName = string.Empty;
    private string headerCode = string.Empty;
    private string headerDate = string.Empty;
    private decimal headerAmount1;
    private decimal headerAmount2;
    private decimal headerAmount3;
    private decimal headerAmount4;
    /// <summary>
    /// Parallel to lineAmounts and lineDescriptions. Each builder loops over lineAmounts.Length and
    /// indexes all three with the same index, so the other two must be at least that long.
    /// </summary>
    private string[] lineReferences;
    private decimal[] lineAmounts;
    private string[] lineDescriptions;
    private string printExtra1 = string.Empty;
    private string printExtra2 = string.Empty;
    private string headerNote1 = string.Empty;
    private string headerNote2 = string.Empty;
    /// <summary>
    /// 0 by default and set to 1 after btnPrint_Click runs Print; read through GetResultCode.
    /// </summary>
    private int resultCode;

    private System.ComponentModel.IContainer components;
    private RichTextBox richTextBox1;
    private DevExpress.XtraEditors.SimpleButton btnPrint;
    private DevExpress.XtraEditors.SimpleButton btnClose;

    #endregion
    /// <summary>
    /// The three arrays are stored by reference, not copied, so changes the caller makes before
    /// Load runs show up in the preview.
    /// </summary>
    public ReportForm12(string name, string code, string date, decimal amount1, decimal amount2, decimal amount3, decimal amount4, string note1, string note2, decimal[] amounts, string[] references, string[] descriptions, string extra1, string extra2)
    {
        InitializeComponent();
        headerName = name;
        headerCode = code;
        headerDate = date;
        headerAmount1 = amount1;
        headerAmount2 = amount2;
        headerAmount3 = amount3;
        headerAmount4 = amount4;
        headerNote1 = note1;
        headerNote2 = note2;
        lineAmounts = amounts;
        lineReferences = references;
        lineDescriptions = descriptions;
        printExtra1 = extra1;
        printExtra2 = extra2;


        queryRunner = new QueryRunner(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        appDataService = new AppDataService(ConfigValues.Session);
        secondPermissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        userSettings.Load();
        // Reads the saved printer path, feed line count and paper size; the Load handler calls
        // LoadSettings again before building the preview.
        LoadSettings();
    }
    private void LoadSettings()
    {
        printerPath = userSettings.LoadValue(StringTable.ains(1114754768));
        // Convert.ToInt32 turns a null setting into 0 and throws FormatException on text that is
        // not a whole number.
        feedLineCount = System.Convert.ToInt32(userSettings.LoadValue(StringTable.ains(1114754795)));
        paperSizeName = userSettings.LoadValue(StringTable.ains(1114754846));

        //set paper size
        if (paperSizeName.Equals(StringTable.ains(1114853515)))
        {
            // Each of the three saved names maps to a column count. The Load handler tests the
            // same names in the same order, so the builder it picks matches this width.
            paperWidth = 48;
        }
        else if (paperSizeName.Equals(StringTable.ains(1114853605)))
        {
            paperWidth = 40;
        }
        else if (paperSizeName.Equals(StringTable.ains(1114853631)))
        {
            paperWidth = 30;
        }
        
    }
    private void ResetPreview()
    {
        
    }
    /// <summary>
    /// Builds the 40-column layout. It writes a title between two rules, then label/value rows
    /// whose widths add to 40 (13+27, then 14+26 for the notes), then a section heading between
    /// rules. A block follows for each line item, then a timestamp row and the feed lines, and
    /// every line is finally copied into the rich text box.
    /// </summary>
    private void BuildPreview40()
    {
        string string_ = string.Empty;
        int int_=0;
        int paperSize = paperWidth; //40, 48, 30
        // A new LinePrinter replaces any earlier one, so rebuilding the preview does not reuse the
        // earlier printer's lines.
        printer = new LinePrinter(paperSize);
        printer.Begin();
        richTextBox1.Clear();
        
         string_ = printer.AlignLeft(StringTable.ains(1115243594), paperSize);
        // Rule, title, rule in that order frames the title line.
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0 );
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243634), 13) + printer.AlignRight(headerName, 27);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243622), 13) + printer.AlignRight(headerCode, 27);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243531), 13) + printer.AlignRight(headerDate, 27);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243568), 13) + printer.AlignRight(headerAmount1.ToString(StringTable.ains(1114674954)), 27);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243557), 13) + printer.AlignRight(headerAmount2.ToString(StringTable.ains(1114674954)), 27);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243722), 13) + printer.AlignRight(headerAmount3.ToString(StringTable.ains(1114674954)), 27);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243775), 13) + printer.AlignRight(headerAmount4.ToString(StringTable.ains(1114674954)), 27);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243748), 14) + printer.AlignRight(headerNote1.ToString(), 26);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243657), 14) + printer.AlignRight(headerNote2.ToString(), 26);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243710), 17) + printer.AlignLeft(string.Empty, 40);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);

        // Each item emits an amount row, a reference row, a label row, the wrapped description and
        // a closing line, in that order.
        for (int_ = 0; int_ < lineAmounts.Length; int_++)
        {
            string_ = printer.AlignLeft(StringTable.ains(1115243865), 18) + printer.AlignRight(lineAmounts[int_].ToString(StringTable.ains(1114674954)), 22);
            printer.AddLine(string_, 0);
            
            string_ = printer.AlignLeft(StringTable.ains(1115243842), 18) + printer.AlignRight(lineReferences[int_], 22);
            printer.AddLine(string_, 0);

            string_ = printer.AlignLeft(StringTable.ains(1115243883), 18);
            printer.AddLine(string_, 0);

            // char_ is the start offset of the next chunk and advances by char_max after each full
            // row.
            int char_ = 0;
            int char_max = 36;

            // Wraps descriptions longer than 36 characters into rows of 36 behind a 4-character
            // prefix, so 4+36 fills 40 columns. Example: 80 characters gives count 2 and extract
            // 8, so rows cover 0-35 and 36-71, then Substring(72) adds an 8-character row. At
            // exactly 72, extract is 0 and no extra row is added; at exactly 36, the else branch
            // prints the description on one row.
            if (lineDescriptions[int_].Length > char_max)
            {
                //1-Get count 
                int count = lineDescriptions[int_].Length / char_max;
                int extract = lineDescriptions[int_].Length - char_max * count;//Get something remainder

                for (int i = 0; i < count; i++)
                {
                    string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_].Substring(char_, char_max), char_max);
                    printer.AddLine(string_, 0);
                    char_ = char_ + char_max;
                }

                if (extract != 0)
                {
                    string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_].Substring(char_), char_max);
                    printer.AddLine(string_, 0);
                }

            }
            else//less than max
            {
                string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_], 36);
                printer.AddLine(string_, 0);
            }

            string_ = printer.AlignLeft(StringTable.ains(1115243791), 40);
            printer.AddLine(string_, 0);

        }
        string_ = printer.AlignLeft(StringTable.ains(1115243838), 13) + printer.AlignLeft(System.DateTime.Now.ToString(StringTable.ains(1115243809)), 35);
        printer.AddLine(string_, 0);

        // Runs feedLineCount times, counting from 1 inclusive; a count of 0 or less adds no blank
        // lines.
        for (int_ = 1; int_ <= feedLineCount; int_++)
        {
            string_ = printer.BlankLine(paperSize);
            printer.AddLine(string_, 0);
        }

        // Each line gets the same trailing string that SendToPrinter puts after every line, so the
        // preview text and the printed content are built the same way.
        foreach (string line in printer.GetLines())
        {
            string text = line + StringTable.ains(1114675397);
            richTextBox1.AppendText(text);
        }
    }
    /// <summary>
    /// Same layout as BuildPreview40 at 48 columns: value widths grow to 35, 34 and 30 so that
    /// label plus value totals 48, and descriptions wrap at 44 characters.
    /// </summary>
    private void BuildPreview48()
    {
        string string_ = string.Empty;
        int int_ = 0;
        int paperSize = paperWidth; //40, 48, 30
        printer = new LinePrinter(paperSize);
        printer.Begin();
        richTextBox1.Clear();

        string_ = printer.AlignLeft(StringTable.ains(1115243594), paperSize);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243634), 13) + printer.AlignRight(headerName, 35);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243622), 13) + printer.AlignRight(headerCode, 35);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243531), 13) + printer.AlignRight(headerDate, 35);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243568), 13) + printer.AlignRight(headerAmount1.ToString(StringTable.ains(1114674954)), 35);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243557), 13) + printer.AlignRight(headerAmount2.ToString(StringTable.ains(1114674954)), 35);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243722), 13) + printer.AlignRight(headerAmount3.ToString(StringTable.ains(1114674954)), 35);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243775), 13) + printer.AlignRight(headerAmount4.ToString(StringTable.ains(1114674954)), 35);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243748), 14) + printer.AlignRight(headerNote1.ToString(), 34);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243657), 14) + printer.AlignRight(headerNote2.ToString(), 34);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243710), 17) + printer.AlignLeft(string.Empty, 40);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);

        for (int_ = 0; int_ < lineAmounts.Length; int_++)
        {
            string_ = printer.AlignLeft(StringTable.ains(1115243865), 18) + printer.AlignRight(lineAmounts[int_].ToString(StringTable.ains(1114674954)), 30);
            printer.AddLine(string_, 0);

            string_ = printer.AlignLeft(StringTable.ains(1115243842), 18) + printer.AlignRight(lineReferences[int_], 30);
            printer.AddLine(string_, 0);

            string_ = printer.AlignLeft(StringTable.ains(1115243883), 18);
            printer.AddLine(string_, 0);

            int char_ = 0;
            int char_max = 44;

            // Example at 44: a 100-character description gives count 2 and extract 12, so rows of
            // 44, 44 and 12 characters.
            if (lineDescriptions[int_].Length > char_max)
            {
                //1-Get count 
                int count = lineDescriptions[int_].Length / char_max;
                int extract = lineDescriptions[int_].Length - char_max * count;//Get something remainder

                for (int i = 0; i < count; i++)
                {
                    string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_].Substring(char_, char_max), char_max);
                    printer.AddLine(string_, 0);
                    char_ = char_ + char_max;
                }

                if (extract != 0)
                {
                    string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_].Substring(char_), char_max);
                    printer.AddLine(string_, 0);
                }

            }
            else//less than max
            {
                string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_], 36);
                printer.AddLine(string_, 0);
            }

            string_ = printer.AlignLeft(StringTable.ains(1115243791), 48);
            printer.AddLine(string_, 0);

        }
        string_ = printer.AlignLeft(StringTable.ains(1115243838), 13) + printer.AlignLeft(System.DateTime.Now.ToString(StringTable.ains(1115243809)), 35);
        printer.AddLine(string_, 0);

        for (int_ = 1; int_ <= feedLineCount; int_++)
        {
            string_ = printer.BlankLine(paperSize);
            printer.AddLine(string_, 0);
        }

        foreach (string line in printer.GetLines())
        {
            string text = line + StringTable.ains(1114675397);
            richTextBox1.AppendText(text);
        }
    }
    /// <summary>
    /// Same layout at 30 columns: values get 17, 16 and 12 characters so rows total 30, and
    /// descriptions wrap at 26, with 4+26 filling the line.
    /// </summary>
    private void BuildPreview30()
    {
        string string_ = string.Empty;
        int int_ = 0;
        int paperSize = paperWidth; //40, 48, 30
        printer = new LinePrinter(paperSize);
        printer.Begin();
        richTextBox1.Clear();

        string_ = printer.AlignLeft(StringTable.ains(1115243594), paperSize);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243634), 13) + printer.AlignRight(headerName, 17);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243622), 13) + printer.AlignRight(headerCode, 17);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243531), 13) + printer.AlignRight(headerDate, 17);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243568), 13) + printer.AlignRight(headerAmount1.ToString(StringTable.ains(1114674954)), 17);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243557), 13) + printer.AlignRight(headerAmount2.ToString(StringTable.ains(1114674954)), 17);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243722), 13) + printer.AlignRight(headerAmount3.ToString(StringTable.ains(1114674954)), 17);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243775), 13) + printer.AlignRight(headerAmount4.ToString(StringTable.ains(1114674954)), 17);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243748), 14) + printer.AlignRight(headerNote1.ToString(), 16);
        printer.AddLine(string_, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243657), 14) + printer.AlignRight(headerNote2.ToString(), 16);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);
        string_ = printer.AlignLeft(StringTable.ains(1115243710), 17) + printer.AlignLeft(string.Empty, 32);
        printer.AddLine(string_, 0);
        printer.AddRule(paperSize, LinePrinter.LineFlags.None, 0);

        for (int_ = 0; int_ < lineAmounts.Length; int_++)
        {
            string_ = printer.AlignLeft(StringTable.ains(1115243865), 18) + printer.AlignRight(lineAmounts[int_].ToString(StringTable.ains(1114674954)), 12);
            printer.AddLine(string_, 0);

            string_ = printer.AlignLeft(StringTable.ains(1115243842), 18) + printer.AlignRight(lineReferences[int_], 12);
            printer.AddLine(string_, 0);

            string_ = printer.AlignLeft(StringTable.ains(1115243883), 18);
            printer.AddLine(string_, 0);

            int char_ = 0;
            int char_max = 26;

            // Example at 26: a 60-character description gives count 2 and extract 8, so rows cover
            // 0-25 and 26-51, then Substring(52) adds the last 8.
            if (lineDescriptions[int_].Length > char_max)
            {
                //1-Get count 
                int count = lineDescriptions[int_].Length / char_max;
                int extract = lineDescriptions[int_].Length - char_max * count;//Get something remainder

                for (int i = 0; i < count; i++)
                {
                    string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_].Substring(char_, char_max), char_max);
                    printer.AddLine(string_, 0);
                    char_ = char_ + char_max;
                }

                if (extract != 0)
                {
                    string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_].Substring(char_), char_max);
                    printer.AddLine(string_, 0);
                }

            }
            else//less than max
            {
                string_ = printer.AlignLeft(StringTable.ains(1115243796), 4) + printer.AlignLeft(lineDescriptions[int_], 26);
                printer.AddLine(string_, 0);
            }

            string_ = printer.AlignLeft(StringTable.ains(1115243791), 30);
            printer.AddLine(string_, 0);

        }
        string_ = printer.AlignLeft(StringTable.ains(1115243838), 13) + printer.AlignLeft(System.DateTime.Now.ToString(StringTable.ains(1115243809)), 35);
        printer.AddLine(string_, 0);

        for (int_ = 1; int_ <= feedLineCount; int_++)
        {
            string_ = printer.BlankLine(paperSize);
            printer.AddLine(string_, 0);
        }

        foreach (string line in printer.GetLines())
        {
            string text = line + StringTable.ains(1114675397);
            richTextBox1.AppendText(text);
        }
    }
    /// <summary>
    /// Settings are reread here before choosing a builder. If the paper size name matches none of
    /// the three, no builder runs, printer stays null, and Print only shows a message.
    /// </summary>
    private void ReportForm12_Load(object sender, EventArgs e)
    {
        ResetPreview();
        LoadSettings();

        if (paperSizeName.Equals(StringTable.ains(1114853515)))
        {
            BuildPreview48();
        }
        else if (paperSizeName.Equals(StringTable.ains(1114853605)))
        {
            BuildPreview40();
        }
        else if (paperSizeName.Equals(StringTable.ains(1114853631)))
        {
            BuildPreview30();
        }

    }
    private void btnPrint_Click(object sender, EventArgs e)
    {
        // The null check must come before LineCount, which would otherwise throw when no preview
        // was built. Both guards show the same message.
        if (printer == null)
        {
            MessageBox.Show(StringTable.ains(1115243990), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);


            return;
        }
        if (printer.LineCount() <= 0)
        {
            MessageBox.Show(StringTable.ains(1115243990), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        Print();
        // Set only after Print returns, so an exception from Print leaves the result code
        // unchanged.
        resultCode = 1;

    }

    private void Print()
    {
        // When the output mode matches, ReportPrintJob receives only the header values and the two
        // extras; the line arrays and the built preview lines are not passed. Otherwise the
        // preview lines themselves are written out.
        if (AppSettings.PrintOutputMode == StringTable.ains(1114853426))
        {
            ReportPrintJob Sale = new ReportPrintJob();
            Sale.PrintReport(headerName, headerCode, headerDate, headerAmount1, headerAmount2, headerAmount3, headerAmount4, headerNote1.ToString(), headerNote2.ToString(), printExtra1, printExtra2);//اجرای چاپگەر
        }
        else
        {
            SendToPrinter();
        }
    }
    private void SendToPrinter()
    {
        //send the printer lines as one string
        System.Collections.ArrayList lines = printer.GetLines();
        string content = string.Empty;

        foreach (string line in lines)
        {
            // Every line, including the last, is followed by the separator, so the content ends
            // with it.
            content = content + line + StringTable.ains(1114675397);
        }
        // Writes to the path loaded from user settings; the lines come from whichever builder ran
        // last.
        FileWriter.Write(printerPath, content);

    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    public int GetResultCode()
    {
        // 1 once a print has run during this form's life, otherwise 0.
        return resultCode;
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
    /// Creates the read-only rich text box and the Close and Print buttons, and wires their Click
    /// handlers and the Load handler. It sets up a fixed dialog without minimize or maximize boxes,
    /// centered on its parent and hidden from the taskbar. The font, control names, captions and
    /// resource keys for the images and icon all come from StringTable.ains.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm12));
        richTextBox1 = new RichTextBox();
        btnClose = new DevExpress.XtraEditors.SimpleButton();
        btnPrint = new DevExpress.XtraEditors.SimpleButton();
        SuspendLayout();

        richTextBox1.BackColor = Color.White;
        richTextBox1.Font = new Font(StringTable.ains(1114656972), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        richTextBox1.Location = new Point(12, 13);
        richTextBox1.Margin = new Padding(3, 4, 3, 4);
        richTextBox1.Name = StringTable.ains(1115244010);
        richTextBox1.ReadOnly = true;
        richTextBox1.Size = new Size(319, 296);
        richTextBox1.TabIndex = 12;
        richTextBox1.Text = string.Empty;

        btnClose.Image = (Image)resources.GetObject(StringTable.ains(1114686932));
        btnClose.Location = new Point(247, 316);
        btnClose.Name = StringTable.ains(1114686969);
        btnClose.Size = new Size(84, 29);
        btnClose.TabIndex = 13;
        btnClose.Text = StringTable.ains(1114686952);
        btnClose.Click += new EventHandler(btnClose_Click);

        btnPrint.Image = (Image)resources.GetObject(StringTable.ains(1114686724));
        btnPrint.Location = new Point(157, 316);
        btnPrint.Name = StringTable.ains(1114686761);
        btnPrint.Size = new Size(84, 29);
        btnPrint.TabIndex = 11;
        btnPrint.Text = StringTable.ains(1114686936);
        btnPrint.Click += new EventHandler(btnPrint_Click);

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(346, 357);
        Controls.Add(btnClose);
        Controls.Add(btnPrint);
        Controls.Add(richTextBox1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon)resources.GetObject(StringTable.ains(1114676726));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.ains(1115244007);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.ains(1114677210);
        Load += new EventHandler(ReportForm12_Load);
        ResumeLayout(false);
    }
    
}
