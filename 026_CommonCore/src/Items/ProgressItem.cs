/*
 * One progress update; Label starts empty, MaxValue at 10 and Value at 0, and the parameterless
 * constructor leaves Flag at its enum default.
 */
using Common.Enums;

namespace Common.Core.Items
{
    public class ProgressItem
    {
        public ProgressItem(ProgressDialogFlag flag)
        {
            this.Flag = flag;
        }
        public ProgressItem() {}
        public string Label { get; set; } = string.Empty;
        public int MaxValue { get; set; } = 10;
        public int Value { get; set; }
        public ProgressDialogFlag Flag { get; set; }
    }
}
