namespace NorleLin
{
    /// <summary>
    /// A name and password pair, as RestAuthorizationManager reads them from a Basic auth header.
    /// </summary>
    public class Credential<TName, TPassword>
    {
        public Credential(TName name, TPassword password)
        {
            Name = name;
            Password = password;
        }

        public TName Name { get; set; }

        public TPassword Password { get; set; }
    }
}
