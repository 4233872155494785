/*
 * Enumerates the drawing kinds the wizard distinguishes.
 */
namespace Schematic2.Wizard
{
    public enum DrawingTypes
    {
        /// <summary>
        /// Empty is zero, so an unset DrawingTypes value means Empty.
        /// </summary>
        Empty,
        Switch,
        Room,
    }
}
