namespace RaldaNo
{
    /// <summary>
    /// The customer a control can be hidden from; None names no customer.
    /// </summary>
    public enum Customer
    {
        None
    }
}
