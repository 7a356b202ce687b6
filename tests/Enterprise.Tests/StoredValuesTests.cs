using System;
using Xunit;

public class StoredValuesTests
{
    [Fact]
    public void EntryRecordGivesTheLineEditorsWriteBackTheValuesEntryEditFormStored()
    {
        // EntryEditForm.FormEvents: the texts first, then the numbers, then one more text.
        using (EntryRecord record = new EntryRecord("K1", "P1"))
        {
            record.eqq("REF");
            record.eqo("Name");
            record.eqp(string.Empty);
            record.eqt("CUST");
            record.equ("UNIT");
            record.eqp(3m);
            record.eqq(4m);
            record.eqr(5m);
            record.eqs(6m);
            record.eqt(7m);
            record.equ(8m);
            record.eqv(9m);
            record.eqw(10m);
            record.eqy(11m);
            record.eqw("RC");
            Assert.Equal("UNIT", record.eqo());
            Assert.Equal(3m, record.GetEditedQuantity());
            Assert.Equal(4m, record.eqp());
            Assert.Equal(9m, record.equ());
            Assert.Equal(10m, record.eqv());
            Assert.Equal(11m, record.eqx());
        }
    }

    [Fact]
    public void LineItemGivesTheLookupsReadersTheValuesDateFilterFormStored()
    {
        // DateFilterForm.HintsAndGridEvents stores the found item; DateFilterForm.GridEditing and the stock check read it back.
        foreach (bool sumMode in new[] { true, false })
        {
            LineItem current = new LineItem();
            LineItem previous = new LineItem();
            current.eia("CODE");
            current.eic("Desc");
            current.eid("Unit");
            current.eie("Key");
            current.eih("Cat");
            if (sumMode)
            {
                current.eia(12.5m);
            }
            else
            {
                current.eib(12.5m);
            }
            current.eil("Tax");
            current.eii("Extra");
            current.eij("Group");
            current.eif(0.07m);
            previous.eia("CODE");
            previous.eie("Key");
            previous.eil("Tax");
            current.eif("NoteA");
            current.eig("NoteB");
            Assert.Equal("CODE", previous.aumi());
            Assert.Equal("Key", previous.eie());
            Assert.Equal("Tax", previous.eil());
            Assert.Equal("CODE", current.aumi());
            Assert.Equal("Unit", current.eid());
            Assert.Equal("Key", current.eie());
            Assert.Equal("Cat", current.eih());
            Assert.Equal(12.5m, sumMode ? current.aumj() : current.auml());
            Assert.Equal("Tax", current.eil());
            Assert.Equal("NoteA", current.eif());
            Assert.Equal("NoteB", current.eig());
            Assert.Equal("Desc", current.eic());
            Assert.Equal("Extra", current.eii());
            Assert.Equal("Group", current.eij());
            Assert.Equal(0.07m, current.aump());
        }
    }

    [Fact]
    public void DocumentDataGivesTheOrderTheSettingsEntryEditForm5Stored()
    {
        // EntryEditForm5.OrderAndPricing SaveOrder: the costs, texts, dates and margins, read back after answer 2.
        using (DocumentData data = new DocumentData())
        {
            data.wpo("Doc");
            data.wpp(100m);
            data.wpq(20m);
            data.wpr(5m);
            data.wpt(10m);
            data.wps(8m);
            data.wpu(2m);
            data.wpo(3m);
            data.wqc("PL");
            data.wqd("TX");
            data.wqe("SV");
            data.wpz("RG");
            data.wqa("CA");
            data.wqb("PR");
            data.wpu("WH");
            data.wpt("UN");
            data.wpv("LOC");
            data.wpw("LOT");
            data.wpp("Customer");
            data.wpq("REV");
            data.wpy("Desc");
            data.wpr("USD");
            data.wps("Ref");
            data.wpx("CUST");
            data.wpo(this);
            data.wpp(new DateTime(2024, 1, 2));
            data.wpo(new DateTime(2024, 3, 4));
            data.wqf("Remarks");
            data.wpv(15m);
            data.wpw(25m);
            data.wqg("Notes");
            Assert.Equal(new[] { 100m, 20m, 5m, 10m, 8m, 2m }, new[] { data.avig(), data.avii(), data.avik(), data.avio(), data.avim(), data.avip() });
            Assert.Equal(new[] { "PL", "TX", "SV", "RG", "CA", "PR" }, new[] { data.wqc(), data.wqd(), data.wqe(), data.wpz(), data.wqa(), data.wqb() });
            Assert.Equal(new[] { "UN", "WH", "LOC", "LOT", "Customer", "REV", "CUST" }, new[] { data.wpt(), data.wpu(), data.wpv(), data.wpw(), data.wpp(), data.wpq(), data.wpx() });
            Assert.Equal(new DateTime(2024, 3, 4), data.avid());
            Assert.Equal("Notes", data.wqg());
            Assert.Equal("Remarks", data.wqf());
            Assert.Equal(15, data.aviq());
        }
    }
}
