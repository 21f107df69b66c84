/*
 * Defines named byte-sized partition codes, some set explicitly and some by increment.
 */
namespace Pritatro.Executor.CommonUtility
{
    public enum PcrPartition : byte
    {
        Application = 0x80,
        /// <summary>
        /// Implicitly 0x81, so Tune becomes 0x82.
        /// </summary>
        Security,
        Tune,
        Cfs = 0x87,
        Ucl = 0x93
    }

}
