/*
 * Holds five integer settings with the defaults 255, 12, 96, 10 and 4, read and written through
 * get and set pairs, and compares them by value. Two instances are equal when all five match, and
 * the hash code combines the same five. GetDefault returns one shared instance, so because the
 * setters are public, changing that instance changes what every caller of GetDefault sees.
 */
#region

using System;

#endregion

internal sealed class ProfileKey : IEquatable<ProfileKey>
{
    public ProfileKey()
    {
    }

    #region Members

    private int _mode = 255;
    private int _rank = 12;
    private int _weight = 96;
    private int _limit = 10;
    private int _offset = 4;

    private static readonly ProfileKey _default = new ProfileKey();

    #endregion

    #region Accessors

    public int GetMode()
    {
        return _mode;
    }

    public void SetMode(int value)
    {
        _mode = value;
    }

    public int GetRank()
    {
        return _rank;
    }

    public void SetRank(int value)
    {
        _rank = value;
    }

    public int GetWeight()
    {
        return _weight;
    }

    public void SetWeight(int value)
    {
        _weight = value;
    }

    public int GetLimit()
    {
        return _limit;
    }

    public void SetLimit(int value)
    {
        _limit = value;
    }

    public int GetOffset()
    {
        return _offset;
    }

    public void SetOffset(int value)
    {
        _offset = value;
    }

    public static ProfileKey GetDefault()
    {
        return _default;
    }

    #endregion

    #region Overrides

    public override bool Equals(object obj)
    {
        // The as cast turns an argument that is not a ProfileKey into null, which AreEqual then
        // reports as unequal.
        return AreEqual(this, obj as ProfileKey);
    }

    public bool Equals(ProfileKey obj)
    {
        return AreEqual(this, obj);
    }

    public static bool AreEqual(ProfileKey obj, ProfileKey value)
    {
        // If both are null, or both are same instance, return true.
        if (ReferenceEquals(obj, value))
        {
            return true;
        }

        // If one is null, but not both, return false.
        if (obj == null || value == null)
        {
            return false;
        }

        // Return true if the fields match:
        return obj.GetMode() == value.GetMode()
               && obj.GetRank() == value.GetRank()
               && obj.GetWeight() == value.GetWeight()
               && obj.GetLimit() == value.GetLimit()
               && obj.GetOffset() == value.GetOffset();
    }

    public override int GetHashCode()
    {
        // Starts from a fixed seed and, for each field in turn, multiplies the running value by
        // -1521134295 and adds that field's hash, wrapping on overflow unless compiled as checked.
        // Because the fields are mutable, changing one after the key is stored in a hash set or
        // dictionary leaves it in the wrong bucket.
        return (((((-8832819 + GetMode().GetHashCode()) * -1521134295 + GetRank().GetHashCode()) * -1521134295 + GetWeight().GetHashCode()) * -1521134295 + GetLimit().GetHashCode()) * -1521134295 + GetOffset().GetHashCode());
    }

    #endregion
}
