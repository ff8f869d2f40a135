namespace Cyritro.Views
{
    /// <summary>
    /// A message has a view priority that determines which screen, of multiple
    /// possible destinaton screens, that a message will be displayed on.
    ///
    /// In this enum Normal should be the base value, so the following views which
    /// inherit from TrayView can't be moved to High.
    ///     SignInView
    ///
    /// The following views which inherit from TrayView can't be moved to Normal
    ///     FormTextMessageView
    ///     FormRequestView
    /// </summary>
    public enum ViewPriority
    {
        /// <summary>
        /// Declaration order gives Normal the value zero, so it is also the default for an unset
        /// priority.
        /// </summary>
        Normal,        // SignInView
        Intermediate,  // FormTextMessageView and FormRequestView
        High
    }
}
