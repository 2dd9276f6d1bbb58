// Stand-in for the JwtSecurityTokenHandler of System.IdentityModel.Tokens.Jwt 4.x (a framework
// SecurityTokenHandler in the namespace System.IdentityModel.Tokens), which is not served here.
// It hands the work on to the served System.IdentityModel.Tokens.Jwt 5.7.2: the descriptor's
// subject, issuer, audience and lifetime are signed with RS256 by its X509 certificate.
using Jwt = global::System.IdentityModel.Tokens.Jwt;

namespace System.IdentityModel.Tokens
{
    public class JwtSecurityTokenHandler : SecurityTokenHandler
    {
        public override Type TokenType
        {
            get { return typeof(WrittenJwtToken); }
        }

        public override string[] GetTokenTypeIdentifiers()
        {
            return new[] { "JWT" };
        }

        public override SecurityToken CreateToken(SecurityTokenDescriptor tokenDescriptor)
        {
            var certificate = ((X509SigningCredentials)tokenDescriptor.SigningCredentials).Certificate;
            var handler = new Jwt.JwtSecurityTokenHandler();
            var token = handler.CreateJwtSecurityToken(tokenDescriptor.TokenIssuerName, tokenDescriptor.AppliesToAddress,
                tokenDescriptor.Subject, tokenDescriptor.Lifetime.Created, tokenDescriptor.Lifetime.Expires,
                tokenDescriptor.Lifetime.Created, new Microsoft.IdentityModel.Tokens.X509SigningCredentials(certificate));
            return new WrittenJwtToken(handler.WriteToken(token), token.ValidFrom, token.ValidTo);
        }

        public override string WriteToken(SecurityToken token)
        {
            return ((WrittenJwtToken)token).Text;
        }
    }
}
