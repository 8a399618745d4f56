namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// A TestBar either offers a service to check (CheckType) or shows its result (ResultType).
    /// </summary>
    public enum TestBarType
    {
        CheckType,
        ResultType
    }

    public delegate void ChangeEnabled();
}
