/*
 * Splits a label string into a code, a name and a decimal amount, using field widths read from
 * AppSettings, and turns the amount into a stone value for a given kind. Parse resets every field
 * first, so one instance can be reused for several strings. Fields are filled only when splitting
 * is enabled and the text is at least as long as the three widths together. IsValid needs a parsed
 * record whose code equals one of three configured codes, and ApplyConversion changes nothing
 * unless IsValid holds.
 */
using System;

/// <summary>
/// 分析标签
/// </summary>
internal sealed class FixedWidthRecord
{
    private int totalLength;
    private bool parsed;
    private decimal amount;
    private string source = string.Empty;
    private int[] offsets = new int[3];
    private string code = string.Empty;
    private string label = string.Empty;
    /// <summary>
    /// 构造函数
    /// </summary>
    public FixedWidthRecord()
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public FixedWidthRecord(string text)
    {
        //分析标签内容
        this.Parse(text);
    }

    /// <summary>
    /// 分析标签过程
    /// </summary>
    public void Parse(string text)
    {
        this.source = text;
        this.parsed = false;
        Array.Clear(this.offsets, 0, this.offsets.Length);
        this.code = string.Empty;
        this.label = string.Empty;
        this.amount = 0;

        //各字段长度之和
        this.totalLength = int.Parse(AppSettings.LabelCodeLength) + int.Parse(AppSettings.LabelNameLength) + int.Parse(AppSettings.LabelWeightLength);

        //根据给定长度，确定各个截取字符的位置
        this.offsets[0] = 0;
        // With widths 4, 6 and 5, the offsets are 0, 4 and 10 and totalLength is 15. Anything
        // after position 15 goes into rValues[3] and is not kept.
        this.offsets[1] = int.Parse(AppSettings.LabelCodeLength) + this.offsets[0];
        this.offsets[2] = int.Parse(AppSettings.LabelCodeLength) + int.Parse(AppSettings.LabelNameLength);


        //只有在解析后缀的条件下，才做如下分拆解析
        if (AppSettings.SplitLabelFields && this.source.Length >= this.totalLength)
        {
            // parsed is set before the substrings are converted. If Convert.ToDecimal fails,
            // parsed stays true, code and label are filled, and amount remains 0.
            this.parsed = true;

            //按长度分割
            string[] rValues = new string[4];
            try
            {
                rValues[0] = this.source.Substring(this.offsets[0], int.Parse(AppSettings.LabelCodeLength));
                rValues[1] = this.source.Substring(this.offsets[1], int.Parse(AppSettings.LabelNameLength));
                rValues[2] = this.source.Substring(this.offsets[2], int.Parse(AppSettings.LabelWeightLength));
                rValues[3] = this.source.Substring(this.totalLength);

                //判断计算分割各个产品属性的值
                this.code = rValues[0];
                this.label = rValues[1];
                // Convert.ToDecimal follows the current culture's number format. Any failure is
                // swallowed by the empty catch.
                this.amount = Convert.ToDecimal(rValues[2]);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// 分析标签过程
    /// </summary>
    public void GetFields(out string code, out string label, out decimal amount)
    {
        code = this.code;
        label = this.label;
        amount = this.amount;
    }

    /// <summary>
    /// 分析标签过程
    /// </summary>
    public string GetLabel()
    {
        return this.label;
    }

    /// <summary>
    /// 判断是否已解析且编码有效
    /// </summary>
    public bool IsValid()
    {
        bool bValue = false;

        //只有在解析后缀的条件下，才做如下分拆解析
        if (this.parsed && this.IsKnownCode())
        {
            bValue = true;
        }

        return bValue;
    }

    /// <summary>
    /// 判断编码是否为指定类型
    /// </summary>
    public bool IsKnownCode()
    {
        bool bValue = false;
        // The comparison is exact and case-sensitive with no trimming, so a code padded with
        // spaces matches none of the three settings.
        if (this.code.Equals(AppSettings.LabelCode1) || this.code.Equals(AppSettings.LabelCode2) || this.code.Equals(AppSettings.LabelCode3))
        {
            bValue = true;
        }

        return bValue;
    }

    /// <summary>
    /// 根据款式材质编号，返加色石重量
    /// </summary>
    public void ApplyConversion(string kind, ref decimal mainValue, ref decimal subValue)
    {
        decimal mValue = mainValue;
        decimal sValue = subValue;
        // Only subValue can change, and mainValue is always written back unchanged. For the
        // main-stone kind the amount 1250 becomes 1.25. For the secondary kind it is copied as is.
        // Any other kind, an invalid record, or a null kind leaves both values unchanged.
        decimal tricarat = 1000;

        //不做分解或不是首饰或配件
        if (!this.IsValid())
        {
            mainValue = mValue;
            subValue = sValue;
            return;
        }

        //主石
        if (AppSettings.MainStoneKind.Equals(kind))
        {
            mValue = mainValue;
            sValue = Convert.ToDecimal(this.amount / tricarat);
            mainValue = mValue;
            subValue = sValue;
            return;
        }

        //副石
        if (AppSettings.SecondaryStoneKind.Equals(kind))
        {
            mValue = mainValue;
            sValue = Convert.ToDecimal(this.amount);
            mainValue = mValue;
            subValue = sValue;
            return;
        }
    }

    /// <summary>
    /// 返回总主石的石重
    /// </summary>
    public decimal GetAmount()
    {
        return this.amount;
    }
}
