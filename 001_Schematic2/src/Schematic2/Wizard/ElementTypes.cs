/*
 * Declares the two general element types the wizard distinguishes.
 */
namespace Schematic2.Wizard
{
    public enum ElementTypes
    {
        /// <summary>
        /// Type1 is zero, so it is the default for an unset ElementTypes value.
        /// </summary>
        Type1,
        Type2,
    }
}
