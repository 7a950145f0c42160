namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Position Enumerations defined for setting banner positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top of screen position
        /// </summary>
        Top,

        /// <summary>
        /// Bottom of screen position
        /// </summary>
        Bottom,

        /// <summary>
        /// Top left of screen position
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top right of corner position
        /// </summary>
        TopRight,

        /// <summary>
        /// Botton left of screen position
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Botton right of screen position
        /// </summary>
        BottomRight
    }

    /// <summary>
    ///  Specifies gender to use for ad catered to a user of that gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        ///  Gender is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        ///  Gender is male.
        /// </summary>
        Male,

        /// <summary>
        ///  Gender is female.
        /// </summary>
        Female
    }
}
