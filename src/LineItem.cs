using System;
using System.Collections.Generic;

/// <summary>
/// The values of one document line while a window edits it: each Set call keeps a value under its name and the Get call of that name gives it back.
/// </summary>
public class LineItem
{
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    private object Get(string key)
    {
        object value;
        return values.TryGetValue(key, out value) ? value : null;
    }

    public string aumi()
    {
        return ValueConverter.ToText(Get("eia"));
    }

    public decimal aumj()
    {
        return ValueConverter.ToDecimal(Get("eia(decimal)"));
    }

    public DateTime aumk()
    {
        return ValueConverter.ToDateTime(Get("eia(DateTime)"));
    }

    public decimal auml()
    {
        return ValueConverter.ToDecimal(Get("eib(decimal)"));
    }

    public decimal aumm()
    {
        return ValueConverter.ToDecimal(Get("eic(decimal)"));
    }

    public decimal aump()
    {
        return ValueConverter.ToDecimal(Get("eif(decimal)"));
    }

    public decimal aumq()
    {
        return ValueConverter.ToDecimal(Get("eii(decimal)"));
    }

    public decimal aumr()
    {
        return ValueConverter.ToDecimal(Get("eih(decimal)"));
    }

    public decimal aums()
    {
        return ValueConverter.ToDecimal(Get("eig(decimal)"));
    }

    public decimal aumu()
    {
        return ValueConverter.ToDecimal(Get("eij(decimal)"));
    }

    public decimal aumv()
    {
        return ValueConverter.ToDecimal(Get("aumv"));
    }

    public decimal aumw()
    {
        return ValueConverter.ToDecimal(Get("aumw"));
    }

    public string Category()
    {
        return ValueConverter.ToText(Get("Category"));
    }

    public void Category(string value)
    {
        values["Category"] = value;
    }

    public void Clear()
    {
        values.Clear();
    }

    public void ClearCode()
    {
        values.Clear();
    }

    public void Code(string value)
    {
        values["Code"] = value;
    }

    public string Description()
    {
        return ValueConverter.ToText(Get("Description"));
    }

    public void Description(string value)
    {
        values["Description"] = value;
    }

    public void eia(object value)
    {
        values["eia"] = value;
    }

    public void eia(decimal value)
    {
        values["eia(decimal)"] = value;
    }

    public void eia(DateTime value)
    {
        values["eia(DateTime)"] = value;
    }

    public void eib(object value)
    {
        values["eib"] = value;
    }

    public void eib(decimal value)
    {
        values["eib(decimal)"] = value;
    }

    public string eic()
    {
        return ValueConverter.ToText(Get("eic"));
    }

    public void eic(object value)
    {
        values["eic"] = value;
    }

    public void eic(decimal value)
    {
        values["eic(decimal)"] = value;
    }

    public string eid()
    {
        return ValueConverter.ToText(Get("eid"));
    }

    public void eid(string value)
    {
        values["eid"] = value;
    }

    public string eie()
    {
        return ValueConverter.ToText(Get("eie"));
    }

    public void eie(string value)
    {
        values["eie"] = value;
    }

    public string eif()
    {
        return ValueConverter.ToText(Get("eif"));
    }

    public void eif(object value)
    {
        values["eif"] = value;
    }

    public void eif(decimal value)
    {
        values["eif(decimal)"] = value;
    }

    public string eig()
    {
        return ValueConverter.ToText(Get("eig"));
    }

    public void eig(object value)
    {
        values["eig"] = value;
    }

    public void eig(decimal value)
    {
        values["eig(decimal)"] = value;
    }

    public string eih()
    {
        return ValueConverter.ToText(Get("eih"));
    }

    public void eih(object value)
    {
        values["eih"] = value;
    }

    public void eih(decimal value)
    {
        values["eih(decimal)"] = value;
    }

    public string eii()
    {
        return ValueConverter.ToText(Get("eii"));
    }

    public void eii(object value)
    {
        values["eii"] = value;
    }

    public void eii(decimal value)
    {
        values["eii(decimal)"] = value;
    }

    public string eij()
    {
        return ValueConverter.ToText(Get("eij"));
    }

    public void eij(object value)
    {
        values["eij"] = value;
    }

    public void eij(decimal value)
    {
        values["eij(decimal)"] = value;
    }

    public void eik(object value)
    {
        values["eik"] = value;
    }

    public string eil()
    {
        return ValueConverter.ToText(Get("eil"));
    }

    public void eil(string value)
    {
        values["eil"] = value;
    }

    public void eil(decimal value)
    {
        values["eil(decimal)"] = value;
    }

    public string eim()
    {
        return ValueConverter.ToText(Get("eim"));
    }

    public void eim(string value)
    {
        values["eim"] = value;
    }

    public void eim(decimal value)
    {
        values["eim(decimal)"] = value;
    }

    public string ein()
    {
        return ValueConverter.ToText(Get("ein"));
    }

    public void ein(string value)
    {
        values["ein"] = value;
    }

    public string eio()
    {
        return ValueConverter.ToText(Get("eio"));
    }

    public void eio(string value)
    {
        values["eio"] = value;
    }

    public string eip()
    {
        return ValueConverter.ToText(Get("eip"));
    }

    public void eip(object value)
    {
        values["eip"] = value;
    }

    public string eiq()
    {
        return ValueConverter.ToText(Get("eiq"));
    }

    public void eiq(string value)
    {
        values["eiq"] = value;
    }

    public string GetAccount()
    {
        return ValueConverter.ToText(Get("Account"));
    }

    public string GetAccountCode()
    {
        return ValueConverter.ToText(Get("AccountCode"));
    }

    public decimal GetAmount()
    {
        return ValueConverter.ToDecimal(Get("Amount"));
    }

    public string GetAmountBase()
    {
        return ValueConverter.ToText(Get("AmountBase"));
    }

    public string GetBarcode()
    {
        return ValueConverter.ToText(Get("Barcode"));
    }

    public decimal GetBasePrice()
    {
        return ValueConverter.ToDecimal(Get("BasePrice"));
    }

    public string GetBatchCode()
    {
        return ValueConverter.ToText(Get("BatchCode"));
    }

    public decimal GetBigPrice()
    {
        return ValueConverter.ToDecimal(Get("BigPrice"));
    }

    public string GetBinCode()
    {
        return ValueConverter.ToText(Get("BinCode"));
    }

    public string GetBrand()
    {
        return ValueConverter.ToText(Get("Brand"));
    }

    public string GetBrandCode()
    {
        return ValueConverter.ToText(Get("BrandCode"));
    }

    public string GetCategory()
    {
        return ValueConverter.ToText(Get("Category"));
    }

    public string GetCategoryCode()
    {
        return ValueConverter.ToText(Get("CategoryCode"));
    }

    public string GetCode()
    {
        return ValueConverter.ToText(Get("Code"));
    }

    public decimal GetCommission()
    {
        return ValueConverter.ToDecimal(Get("Commission"));
    }

    public string GetCommissionMode()
    {
        return ValueConverter.ToText(Get("CommissionMode"));
    }

    public decimal GetCost()
    {
        return ValueConverter.ToDecimal(Get("Cost"));
    }

    public decimal GetCostPrice()
    {
        return ValueConverter.ToDecimal(Get("CostPrice"));
    }

    public string GetCurrency()
    {
        return ValueConverter.ToText(Get("Currency"));
    }

    public decimal GetDefaultRate()
    {
        return ValueConverter.ToDecimal(Get("DefaultRate"));
    }

    public string GetDepartment()
    {
        return ValueConverter.ToText(Get("Department"));
    }

    public string GetDescription()
    {
        return ValueConverter.ToText(Get("Description"));
    }

    public decimal GetDiscountRate()
    {
        return ValueConverter.ToDecimal(Get("DiscountRate"));
    }

    public string GetExtraA()
    {
        return ValueConverter.ToText(Get("ExtraA"));
    }

    public string GetExtraB()
    {
        return ValueConverter.ToText(Get("ExtraB"));
    }

    public string GetFlag()
    {
        return ValueConverter.ToText(Get("Flag"));
    }

    public string GetGroup()
    {
        return ValueConverter.ToText(Get("Group"));
    }

    public string GetGroupCode()
    {
        return ValueConverter.ToText(Get("GroupCode"));
    }

    public string GetItemCode()
    {
        return ValueConverter.ToText(Get("Code"));
    }

    public string GetItemId()
    {
        return ValueConverter.ToText(Get("ItemId"));
    }

    public string GetItemKind()
    {
        return ValueConverter.ToText(Get("ItemKind"));
    }

    public string GetItemName()
    {
        return ValueConverter.ToText(Get("Name"));
    }

    public decimal GetItemRate()
    {
        return ValueConverter.ToDecimal(Get("ItemRate"));
    }

    public string GetItemType()
    {
        return ValueConverter.ToText(Get("ItemType"));
    }

    public string GetKind()
    {
        return ValueConverter.ToText(Get("Kind"));
    }

    public string GetLocation()
    {
        return ValueConverter.ToText(Get("Location"));
    }

    public string GetLocationCode()
    {
        return ValueConverter.ToText(Get("LocationCode"));
    }

    public string GetModel()
    {
        return ValueConverter.ToText(Get("Model"));
    }

    public string GetName()
    {
        return ValueConverter.ToText(Get("Name"));
    }

    public string GetNote()
    {
        return ValueConverter.ToText(Get("Note"));
    }

    public string GetOrigin()
    {
        return ValueConverter.ToText(Get("Origin"));
    }

    public string GetPackage()
    {
        return ValueConverter.ToText(Get("Package"));
    }

    public decimal GetPrice()
    {
        return ValueConverter.ToDecimal(Get("Price"));
    }

    public decimal GetRate()
    {
        return ValueConverter.ToDecimal(Get("Rate"));
    }

    public string GetRateCode()
    {
        return ValueConverter.ToText(Get("RateCode"));
    }

    public string GetReferenceNo()
    {
        return ValueConverter.ToText(Get("ReferenceNo"));
    }

    public string GetRemark()
    {
        return ValueConverter.ToText(Get("Remark"));
    }

    public decimal GetSalePrice()
    {
        return ValueConverter.ToDecimal(Get("SalePrice"));
    }

    public string GetShelf()
    {
        return ValueConverter.ToText(Get("Shelf"));
    }

    public string GetSize()
    {
        return ValueConverter.ToText(Get("Size"));
    }

    public string GetSourceCode()
    {
        return ValueConverter.ToText(Get("SourceCode"));
    }

    public string GetSpec()
    {
        return ValueConverter.ToText(Get("Spec"));
    }

    public string GetSpecification()
    {
        return ValueConverter.ToText(Get("Specification"));
    }

    public string GetStockLocation()
    {
        return ValueConverter.ToText(Get("StockLocation"));
    }

    public string GetStoreCode()
    {
        return ValueConverter.ToText(Get("StoreCode"));
    }

    public string GetSubCategory()
    {
        return ValueConverter.ToText(Get("SubCategory"));
    }

    public string GetTaxCode()
    {
        return ValueConverter.ToText(Get("TaxCode"));
    }

    public string GetTaxMode()
    {
        return ValueConverter.ToText(Get("TaxMode"));
    }

    public decimal GetTaxRate()
    {
        return ValueConverter.ToDecimal(Get("TaxRate"));
    }

    public string GetTaxType()
    {
        return ValueConverter.ToText(Get("TaxType"));
    }

    public decimal GetTotalPrice()
    {
        return ValueConverter.ToDecimal(Get("TotalPrice"));
    }

    public string GetUnit()
    {
        return ValueConverter.ToText(Get("Unit"));
    }

    public string GetUnitCode()
    {
        return ValueConverter.ToText(Get("UnitCode"));
    }

    public string GetUnitId()
    {
        return ValueConverter.ToText(Get("UnitId"));
    }

    public string GetUnitName()
    {
        return ValueConverter.ToText(Get("UnitName"));
    }

    public decimal GetUnitRate()
    {
        return ValueConverter.ToDecimal(Get("UnitRate"));
    }

    public string GetUnitType()
    {
        return ValueConverter.ToText(Get("UnitType"));
    }

    public string GetVatCode()
    {
        return ValueConverter.ToText(Get("VatCode"));
    }

    public decimal GetVatRate()
    {
        return ValueConverter.ToDecimal(Get("VatRate"));
    }

    public string GetWarehouse()
    {
        return ValueConverter.ToText(Get("Warehouse"));
    }

    public string ItemKey()
    {
        return ValueConverter.ToText(Get("ItemKey"));
    }

    public string Location()
    {
        return ValueConverter.ToText(Get("Location"));
    }

    public void Location(string value)
    {
        values["Location"] = value;
    }

    public void Name(string value)
    {
        values["Name"] = value;
    }

    public void Prepare()
    {
        values.Clear();
    }

    public void Price(decimal value)
    {
        values["Price"] = value;
    }

    public void Refresh()
    {
        values.Clear();
    }

    public string Remark()
    {
        return ValueConverter.ToText(Get("Remark"));
    }

    public void Remark(string value)
    {
        values["Remark"] = value;
    }

    public void Reset()
    {
        values.Clear();
    }

    public void SetAlias(string value)
    {
        values["Alias"] = value;
    }

    public void SetAltCode(string value)
    {
        values["AltCode"] = value;
    }

    public void SetAmount(decimal value)
    {
        values["Amount"] = value;
    }

    public void SetBatch(string value)
    {
        values["Batch"] = value;
    }

    public void SetBrand(string value)
    {
        values["Brand"] = value;
    }

    public void SetCategory(string value)
    {
        values["Category"] = value;
    }

    public void SetCode(object value)
    {
        values["Code"] = value;
    }

    public void SetDescription(string value)
    {
        values["Description"] = value;
    }

    public void SetDiscount(object value)
    {
        values["Discount"] = value;
    }

    public void SetDiscountFrom(string value)
    {
        values["DiscountFrom"] = value;
    }

    public void SetDiscountNote(string value)
    {
        values["DiscountNote"] = value;
    }

    public void SetDiscountType(string value)
    {
        values["DiscountType"] = value;
    }

    public void SetExtraA(object value)
    {
        values["ExtraA"] = value;
    }

    public void SetExtraB(object value)
    {
        values["ExtraB"] = value;
    }

    public void SetExtraInfo(string value)
    {
        values["ExtraInfo"] = value;
    }

    public void SetFlag(string value)
    {
        values["Flag"] = value;
    }

    public void SetGroup(string value)
    {
        values["Group"] = value;
    }

    public void SetGroupCode(string value)
    {
        values["GroupCode"] = value;
    }

    public void SetItemCode(string value)
    {
        values["Code"] = value;
    }

    public void SetItemName(string value)
    {
        values["Name"] = value;
    }

    public void SetItemType(string value)
    {
        values["ItemType"] = value;
    }

    public void SetKind(string value)
    {
        values["Kind"] = value;
    }

    public void SetLocation(string value)
    {
        values["Location"] = value;
    }

    public void SetMarkup(object value)
    {
        values["Markup"] = value;
    }

    public void SetMarkupType(string value)
    {
        values["MarkupType"] = value;
    }

    public void SetName(string value)
    {
        values["Name"] = value;
    }

    public void SetNote(string value)
    {
        values["Note"] = value;
    }

    public void SetPrice(object value)
    {
        values["Price"] = value;
    }

    public void SetPriceLevel(string value)
    {
        values["PriceLevel"] = value;
    }

    public void SetQuantity(decimal value)
    {
        values["Quantity"] = value;
    }

    public void SetReference(string value)
    {
        values["Reference"] = value;
    }

    public void SetRemark(string value)
    {
        values["Remark"] = value;
    }

    public void SetStock(object value)
    {
        values["Stock"] = value;
    }

    public void SetSupplier(string value)
    {
        values["Supplier"] = value;
    }

    public void SetTaxCode(string value)
    {
        values["TaxCode"] = value;
    }

    public void SetTaxRate(decimal value)
    {
        values["TaxRate"] = value;
    }

    public void SetTaxType(string value)
    {
        values["TaxType"] = value;
    }

    public void SetType(object value)
    {
        values["Kind"] = value;
    }

    public void SetUnit(string value)
    {
        values["Unit"] = value;
    }

    public void SetBarcode(string value)
    {
        values["Barcode"] = value;
    }

    public void SetCategoryCode(string value)
    {
        values["CategoryCode"] = value;
    }

    public void SetCost(decimal value)
    {
        values["Cost"] = value;
    }

    public void SetSpecification(string value)
    {
        values["Specification"] = value;
    }

    public void SetShortName(string value)
    {
        values["ShortName"] = value;
    }

    public void SetFullName(string value)
    {
        values["FullName"] = value;
    }

    public void SetUnitCode(string value)
    {
        values["UnitCode"] = value;
    }

    public void SetUnitId(string value)
    {
        values["UnitId"] = value;
    }

    public void SetUnitType(string value)
    {
        values["UnitType"] = value;
    }

    public void SetWarehouse(string value)
    {
        values["Warehouse"] = value;
    }

    public string UnitCode()
    {
        return ValueConverter.ToText(Get("UnitCode"));
    }

    public void UnitCode(string value)
    {
        values["UnitCode"] = value;
    }

    public string UnitDescription()
    {
        return ValueConverter.ToText(Get("UnitDescription"));
    }

    public void UnitDescription(string value)
    {
        values["UnitDescription"] = value;
    }
}
