namespace Cyritro.Service.ELD
{
    /// <summary>
    /// An "HS,7" record: a malfunction or data diagnostic event.
    /// </summary>
    public class ELDMalfunctionDiagnosticMessage : ELDSmdpMessage
    {
        public ELDMalfunctionDiagnosticMessage()
        {
            Kind = MalfunctionDiagnostic;
        }
    }
}
