// Part of the stand-in for System.IdentityModel.Tokens.Jwt 4.x: see JwtSecurityTokenHandler.cs.
using System.Collections.ObjectModel;

namespace System.IdentityModel.Tokens
{
    /// <summary>
    /// The signed, compact token text that CreateToken gives and WriteToken hands back.
    /// </summary>
    public class WrittenJwtToken : SecurityToken
    {
        private readonly DateTime _validFrom;
        private readonly DateTime _validTo;

        public WrittenJwtToken(string text, DateTime validFrom, DateTime validTo)
        {
            Text = text;
            _validFrom = validFrom;
            _validTo = validTo;
        }

        public string Text { get; private set; }
        public override string Id { get { return null; } }
        public override DateTime ValidFrom { get { return _validFrom; } }
        public override DateTime ValidTo { get { return _validTo; } }
        public override ReadOnlyCollection<SecurityKey> SecurityKeys
        {
            get { return new ReadOnlyCollection<SecurityKey>(new SecurityKey[0]); }
        }
    }
}
