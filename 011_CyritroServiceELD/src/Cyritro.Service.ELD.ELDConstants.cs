namespace Cyritro.Service.ELD
{
    public static class ELDConstants
    {
        /// <summary>
        /// Fewest characters an annotation may have, as the ELD rule asks for at least 4.
        /// </summary>
        public const int MinimunAnnotationLength = 4;
    }
}
