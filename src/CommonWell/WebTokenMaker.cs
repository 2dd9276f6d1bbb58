/*
 * Builds a signed JWT whose claims follow the XSPA subject attributes: provider id, a fixed role
 * code, organization name and OID, and purpose of use. A public constructor takes either a
 * database context or a server context and builds the certificate utility from it. LoadCertificate
 * must then fetch the signing certificate by name before BuildJwtToken can sign and serialize a
 * token. Each token is valid for one hour from the moment it is built.
 */
using FrameworkBO.Util;
using cyviRix.Framework.Context;
using cyviRix.Framework.Exceptions;
using cyviRix.Framework.Interfaces;
using System;
using System.IdentityModel.Protocols.WSTrust;
using System.IdentityModel.Tokens;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;

namespace RestClients.CommonWell
{
    public class WebTokenMaker
    {

        private IDBContext _dbContext;
        private PRMServerContext _serverContext;
        /// <summary>
        /// Stays null until LoadCertificate succeeds and is reset to null when it fails;
        /// BuildJwtToken throws while it is null.
        /// </summary>
        private X509Certificate2 _certificate = null;
        private CorepointCertificateUtil _certificateUtil = null;

        private string PurposeOfUse;
        private string OrganizationIdentifier;
        private string SubjectOrganization;
        private string SubjectRole;
        private string SubjectIdentifier;

        /// <summary>
        /// Private, so the claim values are set only through the public constructors, which also
        /// create the certificate utility.
        /// </summary>
        private WebTokenMaker(string provider, string organizationName, string orgOid, string purpose)
        {
            this.SubjectIdentifier = provider;
            this.SubjectRole = "112247003"; // Always 112247003
            this.SubjectOrganization = organizationName;
            // The OID gets the urn:oid: prefix here; for example 1.2.3 becomes urn:oid:1.2.3.
            this.OrganizationIdentifier = "urn:oid:" + orgOid;
            this.PurposeOfUse = purpose;
        }
        /// <summary>
        /// Only one of _dbContext or _serverContext is set, depending on the constructor used, and
        /// the certificate utility is built from that one.
        /// </summary>
        public WebTokenMaker(string provider, string organizationName, string orgOid, string purpose, IDBContext dbContext) : this(provider, organizationName, orgOid, purpose)
        {
            this._dbContext = dbContext;
            _certificateUtil = new CorepointCertificateUtil(this._dbContext);
        }

        public WebTokenMaker(string provider, string organizationName, string orgOid, string purpose, PRMServerContext serverContext) : this(provider, organizationName, orgOid, purpose)
        {
            this._serverContext = serverContext;
            _certificateUtil = new CorepointCertificateUtil(this._serverContext);
        }

        public void LoadCertificate(string environment)
        {
            try
            {
                // The certificate name is CommonWell for a null or empty environment, otherwise
                // CommonWell- followed by it; for example test gives CommonWell-test.
                _certificate = _certificateUtil.GetCertificate("CommonWell" + (string.IsNullOrEmpty(environment) ? "" : "-" + environment));
            }
            catch (Exception e)
            {
                _certificate = null;
                // Rethrown as a plain Exception that carries only the message, so the original
                // exception type and stack trace do not reach the caller.
                throw new Exception(e.Message);
            }
        }

        public string BuildJwtToken()
        {
            SecurityTokenHandler tokenHandler = new JwtSecurityTokenHandler();
            if (_certificate == null)
            {
                throw new DeveloperException("There is no certificate loaded, call LoadCertificate before BuildJwtToken or there is no cert in corepoint by that name");
            }
            var descriptor = BuildJWTDescriptorUsingXspaProfile();
            descriptor.TokenType = "JWT";
            // The loaded certificate signs the token, and TokenType marks the header as JWT.
            descriptor.SigningCredentials = new X509SigningCredentials(_certificate);

            var token = tokenHandler.CreateToken(descriptor);
            return tokenHandler.WriteToken(token);
        }

        private string GetTokenIssuerName()
        {
            // When the customer declares that they will be sending Organization information. If they intend to send user information then there is another issuer.
            // We At a minimum should declare our self.
            return "self";
        }

        private SecurityTokenDescriptor BuildJWTDescriptorUsingXspaProfile()
        {
            // The five claims form the token subject, the issuer is self and the audience is
            // fixed. The lifetime runs from now to one hour later in UTC, so a token built at
            // 10:00 UTC expires at 11:00 UTC.
            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(new[]
                {
                    new Claim("urn:oasis:names:tc:xspa:1.0:subject:subject-id", SubjectIdentifier), // providerNPI
                    new Claim("urn:oasis:names:tc:xacml:2.0:subject:role", SubjectRole),  // HARDCODED "112247003"
                    new Claim("urn:oasis:names:tc:xspa:1.0:subject:organization", SubjectOrganization), // PRACTICE NAME
                    new Claim("urn:oasis:names:tc:xspa:1.0:subject:organization-id", OrganizationIdentifier), // urn:oid:<organizationOID>
                    new Claim("urn:oasis:names:tc:xspa:1.0:subject:purposeofuse", PurposeOfUse),
                }),
                TokenIssuerName = GetTokenIssuerName(),
                AppliesToAddress = "urn:commonwellalliance.org", // HARDCODED
                Lifetime = new Lifetime(DateTime.Now.ToUniversalTime(), DateTime.Now.AddHours(1).ToUniversalTime()),

            };

            return tokenDescriptor;
        }

    }
}
