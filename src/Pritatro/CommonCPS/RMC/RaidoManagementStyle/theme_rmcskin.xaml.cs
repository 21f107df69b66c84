/*
 * Declares a ResourceDictionary subclass that adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;


namespace Pritatro.CommonCPS.RMC.RaidoManagementStyle
{
    public partial class PCRSkin : ResourceDictionary
    {
        /// <summary>
        /// The body is empty, so only the base constructor runs.
        /// </summary>
        public PCRSkin()
        {
        }
    }
}
