/*
 * Handler signature that receives an InfoWWWSenderEvent and returns nothing.
 */
namespace Common.Synchronizacja.Events
{
    public delegate void InfoWWWSenderDelegate(InfoWWWSenderEvent e);
}
