// A stand-in for the support framework's signature check: only the member the program calls.
using System.Reflection;
using System.Security.Cryptography.X509Certificates;

namespace HP.SupportFramework.Common.Security
{
    public static class Validation
    {
        /// <summary>
        /// True only when the file is signed with a certificate that verifies and whose subject is
        /// that of the running program's own signature; false on any error.
        /// </summary>
        public static bool VerifyHPSignature(string path)
        {
            try
            {
                X509Certificate2 signer = new X509Certificate2(X509Certificate.CreateFromSignedFile(path));
                X509Certificate own = X509Certificate.CreateFromSignedFile(Assembly.GetEntryAssembly().Location);
                return signer.Verify() && signer.Subject == own.Subject;
            }
            catch
            {
                return false;
            }
        }
    }
}
