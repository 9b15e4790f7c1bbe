/*
 * Declares the delegate behind ICreatorItem.CreatorEvent, which passes a CreatorEvent argument.
 */
namespace Meltalix.Data.Items
{
    public delegate void CreatorEventHandler(object sender, CreatorEvent e);
}
