using cyviRix.Framework.Context;
using cyviRix.Framework.Interfaces;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace FrameworkBO.Util
{
    /// <summary>
    /// Finds certificates, with their private keys, in the current user's personal store.
    /// </summary>
    public class CorepointCertificateUtil
    {
        public CorepointCertificateUtil(IDBContext dbContext)
        {
        }

        public CorepointCertificateUtil(PRMServerContext serverContext)
        {
        }

        /// <summary>
        /// Returns the certificate whose subject name is the given name, or null when there is none.
        /// </summary>
        public X509Certificate2 GetCertificate(string name)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Cast<X509Certificate2>()
                    .FirstOrDefault(c => c.GetNameInfo(X509NameType.SimpleName, false) == name);
            }
            finally
            {
                store.Close();
            }
        }
    }
}
