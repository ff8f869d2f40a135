namespace Cyritro
{
    /// <summary>
    /// Beep types Ringtone2.Play takes.
    /// </summary>
    public static class RingtoneId
    {
        public const int Emergency = 1;
    }
}
