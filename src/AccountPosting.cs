using System;
using System.Data;
using System.IO;

/// <summary>
/// Account checks, promotions and line values of the document windows.
/// </summary>
internal static class AccountPosting
{
    private static Exception NotInSources()
    {
        return new NotSupportedException("The statements of AccountPosting are not in the sources.");
    }

    public static void ApplyPromotion(string productid, string vatCode, string baseproductid, DateTime date4, decimal uprice, ref decimal tempmultiprice, ref decimal moneydiscount, ref decimal specialprice, ref decimal originalprice, string barcode)
    {
        throw NotInSources();
    }

    public static void CalculateLineValues(string itemCode, string documentType, string unit, DateTime date4, decimal price, ref decimal amount1, ref decimal amount2, ref decimal amount3, ref decimal amount4, string priceGroup)
    {
        throw NotInSources();
    }

    public static string CheckBelowCost(decimal price, decimal cost, bool flag3)
    {
        return price < cost ? price.ToString("n" + AppSettings.PriceDecimals) + " < " + cost.ToString("n" + AppSettings.PriceDecimals) : string.Empty;
    }

    public static decimal GetCreditLimit(string text1)
    {
        throw NotInSources();
    }

    public static void GetMultiPrice(string text1, string productid, out string tempbarcode, out decimal tempmultiprice, out decimal moneydiscount, out decimal specialprice, out decimal originalprice)
    {
        throw NotInSources();
    }

    public static string GetPeriodNotice(DateTime saveTime)
    {
        throw NotInSources();
    }

    public static string GetVendorForCode(string barcode)
    {
        throw NotInSources();
    }

    public static bool IsAccountActive(string extraAccount1)
    {
        throw NotInSources();
    }

    public static bool IsCashAccountActive(string text1)
    {
        throw NotInSources();
    }

    public static void LoadCodeDetails(string text1, out string barcode, out string productid, out string productname, out string productunit, out string productpackage, out int pkgsize, out decimal productprice, out string itemAttribute2, out string itemAttribute1, out string itemAttribute3, out string vatCode, out string sourceCode, out string calcMode)
    {
        throw NotInSources();
    }

    public static void Prepare(string doId, string postingContext, bool flag3, string text4, string user)
    {
        throw NotInSources();
    }

    public static void ReleaseDocument(string documentNumber, string documentKind, bool flag3, string text4, string text5)
    {
        throw NotInSources();
    }

    public static string ValidateMarkup(decimal validmarkup, decimal validprice, bool flag3)
    {
        return validprice < validmarkup ? validprice.ToString("n" + AppSettings.PriceDecimals) + " < " + validmarkup.ToString("n" + AppSettings.PriceDecimals) : string.Empty;
    }

    public static void ApplyPromotions(string itemCode, string customerCode, string unitCode, DateTime date4, decimal price, ref decimal discount1, ref decimal discount2, ref decimal discount3, ref decimal discount4, string priceGroup)
    {
        throw NotInSources();
    }

    /// <summary>
    /// Sets the editor up for the codes of the filter: a lookup gets the code table bound, as
    /// AppDataService.SetupLookUpFiltered binds it; a text editor, which holds no list, is cleared.
    /// </summary>
    public static void ConfigureLookup(DevExpress.XtraEditors.TextEdit customerCodeEdit, string text2)
    {
        DevExpress.XtraEditors.LookUpEdit lookUp = customerCodeEdit as DevExpress.XtraEditors.LookUpEdit;
        if (lookUp != null)
        {
            new AppDataService(ConfigValues.Session).SetupLookUpFiltered(lookUp, text2);
        }
        else
        {
            customerCodeEdit.EditValue = string.Empty;
        }
    }

    public static void FillLookup(DevExpress.XtraEditors.LookUpEdit warehouseLookup, string text2)
    {
        throw NotInSources();
    }

    public static void FillUnits(DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCombo, string itemCode)
    {
        throw NotInSources();
    }

    public static void GetAccountTypePrice(string text1, ref decimal price, ref string productpackage, ref string vendorName, ref string taxCode, ref string productpackage6)
    {
        throw NotInSources();
    }

    public static void GetDiscounts(string text1, string itemCode, out string discountSource, out decimal discount1, out decimal discount2, out decimal discount3, out decimal discount4)
    {
        throw NotInSources();
    }

    public static string ValidatePostingDate(System.Data.DataTable entryRowsTable, DateTime saveTime)
    {
        throw NotInSources();
    }

    public static object GetAccountType(string text1)
    {
        throw NotInSources();
    }
}
