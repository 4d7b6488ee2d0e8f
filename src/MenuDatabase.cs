namespace RaldaNo.Controls
{
    /// <summary>
    /// A database the login control offers: its lookup shows Name and keys on Id.
    /// </summary>
    public class MenuDatabase
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
