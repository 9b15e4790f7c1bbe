/*
 * ProgressStep is 0 and the default, then MaxValueSet 1, ProgressWithError 2 and End 3.
 */
namespace Common.Enums
{
    public enum ProgressDialogFlag
    {
        ProgressStep = 0, 
        MaxValueSet = 1,
        ProgressWithError = 2,
        End = 3 
    }
}
