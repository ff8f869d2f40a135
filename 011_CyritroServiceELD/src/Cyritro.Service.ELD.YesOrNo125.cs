namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Values of the driver settings' yes/no fields, such as OilWellWaitEnable.
    /// </summary>
    public static class YesOrNo125
    {
        public const int No = 0;
    }
}
