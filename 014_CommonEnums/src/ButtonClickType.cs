/*
 * Button actions Add, Edit and Delete, valued 0, 1 and 2.
 */
namespace Common.Enums
{
    public enum ButtonClickType
    {
        Add = 0,
        Edit = 1,
        Delete = 2
    }
}
