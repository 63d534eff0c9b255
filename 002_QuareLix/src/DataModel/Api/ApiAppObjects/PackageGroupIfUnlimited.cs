namespace QuareLix.DataModel.Api.ApiAppObjects
{
    /// <summary>
    /// Cast by number from the raw packageGroupIfUnlimited {yes, no}, so the order stays in step.
    /// </summary>
    public enum PackageGroupIfUnlimited
    {
        YES,
        NO
    }
}
