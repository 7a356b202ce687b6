/*
 * Holds process-wide static values, a text prefix and three integers, which any code can reassign
 * at runtime.
 */
using System.Windows.Forms;
using DevExpress.BonusSkins;
using DevExpress.XtraEditors;

internal sealed class Constants {
	public static string Prefix = string.Empty;
	public static int FirstValue = 2;
	public static int SecondValue = 3;
	public static int ThirdValue = 7;
}
