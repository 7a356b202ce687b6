using DevExpress.Skins;
using DevExpress.UserSkins;
using System;
using System.Threading;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Net.Mail;
using System.Net;
using System.Net.Mime;


using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Registrator;

using System.Data.SQLite;
using Npgsql;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;

// HtmlRenderer 

using HtmlRenderer;
using System.Web.UI;
using System.Data.SqlClient;


using MRG.Controls.UI;

using Newtonsoft.Json;

using Ionic.Zip;

// npoi

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HPSF;



internal static class Launcher {
    [STAThread]
    private static void Main() {
        // Assigning replaces any other protocols, so later connections from this process offer
        // only TLS 1.2.
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        Mutex instanceMutex = new Mutex(false,StringTable.ains(1114654783));
        Application.EnableVisualStyles();
        // This must run before any window is created, or Windows Forms throws
        // InvalidOperationException.
        Application.SetCompatibleTextRenderingDefault(false);
        // Form skinning is switched on before any form exists so every form picks it up.
        SkinManager.EnableFormSkins();
        if (DebuggerCheck.IsDebuggerAttached()) {
            // No message loop is running yet, so Main simply returns and no window ever appears.
            Application.Exit();
        }
        else {
            BonusSkins.Register();
            SplashForm splash = new SplashForm();
            splash.Show();
            // Refresh paints the splash at once, because its paint messages would otherwise wait
            // until Application.Run starts the loop.
            splash.Refresh();
            Application.Run(new ActionPanel());
        }
    }
}
