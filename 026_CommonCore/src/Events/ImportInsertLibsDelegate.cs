/*
 * Handler signature for ImportInsertLibsEvent progress notifications during a library import.
 */
namespace Common.Core.Events
{
    public delegate void ImportInsertLibsDelegate(ImportInsertLibsEvent e);
}
