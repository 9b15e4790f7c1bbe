/*
 * Two members: Rewizor is 0 and the default, and Rachmistrz is 1.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum NexoProducts
    {
        Rewizor = 0,
        Rachmistrz
    }
}
