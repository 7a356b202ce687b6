/*
 * Static helpers for a pair of volatile integer fields. Each Reset overload copies the source
 * field into the caller's variable, narrowing to the parameter type, and writes the value to the
 * sink field. Volatile means each read and write goes to the field itself, not to a cached copy.
 * The Clear overloads wrap Array.Clear.
 */
#region

using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

#endregion

internal static class VolatileBridge {

    #region Members

    private static volatile int sourceValue;
    private static volatile int sinkValue;

    #endregion

    public static void Reset(ref Byte value) {
        // The cast keeps only the low 8 bits of the source value.
        value = (Byte)sourceValue;
        sinkValue = value;
    }

    public static void Reset(ref Int32 value) {
        value = sourceValue;
        sinkValue = value;
    }

    public static void Reset(ref Int64 value) {
        value = sourceValue;
        // The sink field is an Int32, so the value is cast back down.
        sinkValue = (Int32)value;
    }

    public static void Reset(ref Char value) {
        value = (Char)sourceValue;
        sinkValue = value;
    }

    public static void Clear(Array array, Int32 index, Int32 length) {
        Array.Clear(array, index, length);
    }

    public static void Clear(Array array) {
        // Clears from index 0 for the length of dimension 0, which for a one-dimensional array is
        // every element. A null array throws at GetLength.
        Clear(array, 0, array.GetLength(0));
    }
}
