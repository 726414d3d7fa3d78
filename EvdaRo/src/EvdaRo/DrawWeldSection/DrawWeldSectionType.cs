namespace EvdaRo.DrawWeldSection 
{
    /// <summary>
    /// Explicit values 0 to 3 cover the four corners and 4 selects the calculated position; keep
    /// them stable if they are stored as integers.
    /// </summary>
    public enum DrawWeldSectionType 
    {
        /// <summary>
        /// dwsTopLeft is 0, so it is also what an unset field of this type holds.
        /// </summary>
        dwsTopLeft = 0,
        dwsTopRight = 1,
        dwsBottomLeft = 2,
        dwsBottomRight = 3,
        /// <summary>
        /// dwsCalc follows the four corner values rather than sitting among them.
        /// </summary>
        dwsCalc = 4,
        /// <summary>
        /// Разрез: данные шва
        /// </summary>
        Data,
        /// <summary>
        /// Разрез: монтажный шов
        /// </summary>
        Site,
        /// <summary>
        /// Разрез: заводской шов
        /// </summary>
        Shop,
        /// <summary>
        /// Разрез: заводской шов невидимый
        /// </summary>
        ShopTouch,
        /// <summary>
        /// Разрез: монтажный шов невидимый
        /// </summary>
        SiteTouch
    }
}
