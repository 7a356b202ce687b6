/*
 * Opens an order report for one MaDH in the report engine. It connects to the report server, picks
 * the report file by UI language, and reads a total and a text field while the first section is
 * selected. It then selects a second section and fills its parameters and formulas, including a
 * period text built from those two values. Finally it renders and shows the report. The engine
 * calls depend on each other, so the report must be loaded before sections are selected or fields
 * are read.
 */
using System;
using System.IO;
using System.Windows.Forms;

internal sealed class ReportExporter4
{
	public ReportExporter4()
	{
	}

	public void ExportReport(string MaDH)
	{
		ReportEngine.Connect(AppSettings.ReportServer, AppSettings.ReportDatabase, AppSettings.ReportUser, AppSettings.ReportPasswordPrefix + AppSettings.ReportPassword, AppSettings.ReportPort);
		// Any nonzero status after Connect ends the export silently, with no message to the user.
		if (ReportEngine.GetStatus() != 0)
		{
			return;
		}
		string reportPath = string.Empty;
		// If the language matches none of the three entries, reportPath stays empty; File.Exists
		// returns false for an empty path, so the missing-file message below is shown.
		if (AppSettings.Language.Equals(StringTable.GetString(1114853605)))
		{
			reportPath = Application.StartupPath + StringTable.GetString(1114855908);
		}
		else if (AppSettings.Language.Equals(StringTable.GetString(1114853631)))
		{
			reportPath = Application.StartupPath + StringTable.GetString(1114855871);
		}
		else if (AppSettings.Language.Equals(StringTable.GetString(1114853515)))
		{
			reportPath = Application.StartupPath + StringTable.GetString(1114859082);
		}
		if (!File.Exists(reportPath))
		{
			MessageBox.Show(StringTable.GetString(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		ReportEngine.LoadReport(reportPath);
		ReportEngine.SetPrinter(AppSettings.ReportPrinter);
		ReportEngine.SelectReport(StringTable.GetString(1115076309));
		ReportEngine.SetParameter(StringTable.GetString(1114743482), MaDH);
		ReportEngine.SetParameter(StringTable.GetString(1114859000), true);
		// Convert.ToDecimal turns a null field value into 0 and throws on a non-numeric one; total
		// and fieldText are used later by BuildPeriodText.
		decimal total = Convert.ToDecimal(ReportEngine.GetFieldValue(StringTable.GetString(1114858985)));
		string fieldText = ReportEngine.GetFieldText(StringTable.GetString(1114735476));
		ReportEngine.SelectReport(StringTable.GetString(1114858904));
		ReportEngine.SetParameter(StringTable.GetString(1114743482), MaDH);
		ReportEngine.SetParameter(StringTable.GetString(1114858117), false);
		// Every formula value passes through EscapeQuotes before SetFormula, so quote characters
		// in settings or notes are escaped before they reach the report.
		if (AppSettings.is_save_setting)
		{
			ReportEngine.SetFormula("@ma_cong_ty", AppSettingsCache.EscapeQuotes(AppSettings.ma_cong_ty));
		}
		else
		{
			ReportEngine.SetFormula("@ma_cong_ty", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("ma_cong_ty")));
		}
		// isAutoDecimalPoint picks the source of the decimal-place values: AppSettings fields in
		// one branch, AppSettingsCache lookups by key in the other; the rounding formulas after
		// the branch always read from the cache.
		if (AppSettings.isAutoDecimalPoint)
		{
			ReportEngine.SetFormula("@IsAutoSoLeTien", AppSettingsCache.EscapeQuotes(AppSettings.SoLeTien));
			ReportEngine.SetFormula("@IsAutoSoLeSoLuong", string.Empty);
			ReportEngine.SetFormula("@IsAutoSoLeGiaNhap", AppSettingsCache.EscapeQuotes(AppSettings.SoLeGiaNhap));
			ReportEngine.SetFormula("@IsAutoSoLeGiaXuat", AppSettingsCache.EscapeQuotes(AppSettings.SoLeGiaXuat));
			ReportEngine.SetFormula(StringTable.GetString(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.ExtraDecimalPlaces1));
			ReportEngine.SetFormula(StringTable.GetString(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.ExtraDecimalPlaces2));
		}
		else
		{
			ReportEngine.SetFormula("@IsAutoSoLeTien", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("SO_LE_TIEN")));
			ReportEngine.SetFormula("@IsAutoSoLeSoLuong", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("SO_LE_SO_LUONG")));
			ReportEngine.SetFormula("@IsAutoSoLeGiaNhap", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("SO_LE_GIA_NHAP")));
			ReportEngine.SetFormula("@IsAutoSoLeGiaXuat", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("SO_LE_GIA_XUAT")));
			ReportEngine.SetFormula(StringTable.GetString(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114755646))));
			ReportEngine.SetFormula(StringTable.GetString(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.GetString(1114755630))));
		}
		ReportEngine.SetFormula("@RoundCurrency", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("ROUND_CURRENCY")));
		ReportEngine.SetFormula("@RoundQuantity", AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2("ROUND_QUANTITY")));
		string periodText = string.Empty;
		// Period text is built only when FeeMode is nonzero, from the current time and the total
		// and text read earlier; otherwise the formula below receives an empty string.
		if (FeeCalculator.FeeMode != 0)
		{
			DateTime now = DateTime.Now;
			FeeCalculator calculator = new FeeCalculator();
			periodText = calculator.BuildPeriodText(now, total, fieldText);
		}
		ReportEngine.SetFormula(StringTable.GetString(1114858159), AppSettingsCache.EscapeQuotes(AppSettings.ReportNote1));
		ReportEngine.SetFormula(StringTable.GetString(1114858334), AppSettingsCache.EscapeQuotes(periodText));
		ReportEngine.SetFormula(StringTable.GetString(1114858318), AppSettingsCache.EscapeQuotes(AppSettings.ReportNote2));
		ReportEngine.SetOption(StringTable.GetString(1114858356), StringTable.GetString(1114858453), false);
		// Render comes before Show, and Close is the last engine call of the export.
		ReportEngine.Render(false);
		ReportEngine.Show();
		ReportEngine.Close();
	}
}
